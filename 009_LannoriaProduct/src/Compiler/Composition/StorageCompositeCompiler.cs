

/*
 * Storage step of the composite compile: it narrows the storage manager to its automation manager
 * and passes that to a private overload whose body is empty.
 */
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

namespace Lannoria.Product.Compiler.Composition
{
	public class StorageCompositeCompiler
	{
		#region Internal 'Public' Methods

		internal void Compile( Lannoria.Product.Manager.Storage.ManagerStorage mgrStorage)
		{
			Compile( mgrStorage.ManagerAutomation );

		}

		void Compile( Lannoria.Product.Manager.Storage.Automation.ManagerAutomation mgrAutomation )
		{
		}

		

	
		#endregion	

	


	}
}
