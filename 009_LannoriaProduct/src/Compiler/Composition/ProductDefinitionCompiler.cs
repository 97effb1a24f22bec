/*
 * Drives the composite compile of a device definition set: Compile passes each sub-manager of a
 * ManagerDevice to its matching composite compiler. The seven compilers are created once per
 * instance by field initializers and exposed through read-only properties, so every Compile call
 * on one instance reuses the same objects.
 */
using Lannoria.Product;


using Lannoria.Product.Manager;

using Lannoria.Product.Definition;

using Lannoria.Product.Compiler.Composition;

namespace Lannoria.Product.Compiler.Composition
{
	internal class ProductDefinitionCompiler
	{
		#region Internal 'Public' Methods
		/// <summary>
		/// Steps run in a fixed order, from accessories through storage. mgrDevice must be
		/// non-null, because each step reads one of its manager properties.
		/// </summary>
		internal void Compile( Lannoria.Product.Manager.ManagerDevice mgrDevice)
		{
			AccessoriesCompiler.Compile	( mgrDevice.ManagerAccessories		);
			ApplicationCompiler		.Compile( mgrDevice.ManagerApplication		);
			ComputerCompiler		.Compile( mgrDevice.ManagerComputer			);
			HostBusAdapterCompiler	.Compile( mgrDevice.ManagerHostBusAdapter	);
			NetworkCompiler			.Compile( mgrDevice.ManagerNetwork			);
			OSCompiler				.Compile( mgrDevice.ManagerOperatingSystem	);
			StorageCompiler		    .Compile( mgrDevice.ManagerStorage			);
		}
		#endregion	
	
		#region Internal 'Public' Properties
		internal AccessoriesCompositeCompiler AccessoriesCompiler
		{
			get { return accessoriesCompiler; }
		}

		internal ApplicationCompositeCompiler ApplicationCompiler
		{
			get { return applicationCompiler; }
		}

		internal ComputerCompositeCompiler ComputerCompiler
		{
			get { return computerCompiler; }
		}

		internal HostBusAdapterCompositeCompiler HostBusAdapterCompiler
		{
			get { return hostBusAdapterCompiler; }
		}

		internal NetworkCompositeCompiler NetworkCompiler
		{
			get { return networkCompiler; }
		}

		internal OSCompositeCompiler OSCompiler
		{
			get { return osCompiler; }
		}

		internal StorageCompositeCompiler StorageCompiler
		{
			get { return storageCompiler; }
		}

		#endregion

		#region Variables

		/// <summary>
		/// Because the compilers are created here rather than on demand, the properties never
		/// return null and need no lazy creation.
		/// </summary>
		AccessoriesCompositeCompiler		accessoriesCompiler		= new AccessoriesCompositeCompiler();
		ApplicationCompositeCompiler		applicationCompiler		= new ApplicationCompositeCompiler();
		ComputerCompositeCompiler			computerCompiler		= new ComputerCompositeCompiler();
		HostBusAdapterCompositeCompiler		hostBusAdapterCompiler	= new HostBusAdapterCompositeCompiler();
		NetworkCompositeCompiler			networkCompiler			= new NetworkCompositeCompiler();
		OSCompositeCompiler					osCompiler				= new OSCompositeCompiler();
		StorageCompositeCompiler			storageCompiler			= new StorageCompositeCompiler();
		#endregion
	}
}
