

/*
 * Storage level of the chain; its Compile is declared new and hides the device version, so the
 * static type of the reference decides which one runs.
 */
using Lannoria.Product.Definition;


namespace Lannoria.Compiler.Specialization
{
	public class StorageSpecializedCompiler: DeviceSpecializedCompiler
	{
		#region Internal 'Public' Methods

		new public void Compile()
		{
		}

	
		#endregion	

	}
}
