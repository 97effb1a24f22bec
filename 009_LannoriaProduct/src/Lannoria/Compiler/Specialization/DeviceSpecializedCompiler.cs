

/*
 * Root of the specialized compiler chain; its Compile has an empty body.
 */
using Lannoria.Product.Definition;

namespace Lannoria.Compiler.Specialization
{
	public class DeviceSpecializedCompiler 
	{
		#region Internal 'Public' Methods

		public void Compile()
		{
		}


		#endregion	

	}
}
