
/*
 * Network step of the composite compile; Compile returns without touching the manager.
 */
namespace Lannoria.Product.Compiler.Composition
{
	public class NetworkCompositeCompiler
	{
		#region Internal 'Public' Methods

		internal void Compile( Lannoria.Product.Manager.Network.ManagerNetwork mgrNetwork )
		{
		}

		#endregion	

	}
}
