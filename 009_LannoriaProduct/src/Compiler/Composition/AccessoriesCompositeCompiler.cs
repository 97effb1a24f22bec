/*
 * Composite compile step for the accessories manager; Compile has an empty body, so a call leaves
 * the manager as it was.
 */
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

namespace Lannoria.Product.Compiler.Composition
{
	public class AccessoriesCompositeCompiler
	{
		#region Internal 'Public' Methods
		internal void Compile( Lannoria.Product.Manager.Accessories.ManagerAccessories mgrAccessories )
		{
		}

		#endregion	

	}
}
