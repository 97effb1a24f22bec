

/*
 * Automation level of the specialized compiler chain; its Compile hides the storage version and
 * has an empty body.
 */
using Lannoria.Product.Definition;


namespace Lannoria.Compiler.Specialization
{
	public class AutomationSpecializedCompiler : StorageSpecializedCompiler
	{
		#region Internal 'Public' Methods

		new public void Compile()
		{
		}
		#endregion
	}
}
