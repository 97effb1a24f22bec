

/*
 * Composite compile step for the application manager; Compile takes the manager and returns
 * without acting on it.
 */
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Product.Definition.Application;



namespace Lannoria.Product.Compiler.Composition
{
	public class ApplicationCompositeCompiler
	{
		internal void Compile( Lannoria.Product.Manager.Application.ManagerApplication mgrApplication )
		{
		}
	}
}
