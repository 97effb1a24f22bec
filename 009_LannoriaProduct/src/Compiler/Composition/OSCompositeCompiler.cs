/*
 * Composite compile step for the operating system manager; Compile has an empty body, so a call
 * leaves the manager unchanged.
 */
using System;                             



using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

namespace Lannoria.Product.Compiler.Composition
{
	public class OSCompositeCompiler
	{
		#region Internal 'Public' Methods

		internal void Compile( Lannoria.Product.Manager.OperatingSystem.ManagerOperatingSystem mgrOperatingSystem )
		{
		}

		#endregion	

	}
}
