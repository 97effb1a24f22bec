
/*
 * Composite compile step for the host bus adapter manager; Compile has an empty body, so a call
 * changes nothing.
 */
using Lannoria.Product.Definition;


using Lannoria.Product.Definition.Computer;
	
namespace Lannoria.Product.Compiler.Composition
{
	public class HostBusAdapterCompositeCompiler
	{

		#region Internal 'Public' Methods

		internal void Compile( Lannoria.Product.Manager.HostBusAdapter.ManagerHostBusAdapter mgrHostBusAdapter )
		{
		}

		#endregion	

	}

}
