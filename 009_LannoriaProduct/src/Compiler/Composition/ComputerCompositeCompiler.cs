/*
 * Composite compile step for the computer manager; Compile has an empty body, so a call changes
 * nothing.
 */
using Lannoria.Product.Definition;


using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Product.Compiler.Composition
{
	public class ComputerCompositeCompiler
	{
		#region Internal 'Public' Methods

		internal void Compile( Lannoria.Product.Manager.Computer.ManagerComputer mgrComputer )
		{
		}

		#endregion	
	}
}
