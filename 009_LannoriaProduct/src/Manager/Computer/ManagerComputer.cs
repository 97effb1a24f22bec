/*
 * Groups the computer catalogs: servers, NAS servers, disk drive controllers, blades and
 * workstations. Each catalog is a map collection that wraps itself in a ProductQuery when
 * constructed, and ManagerComputer creates one of each through field initializers and exposes them
 * through read-only properties. FindByName queries the catalogs one after another and returns the
 * first device found. Because the constructors are internal, code outside the assembly reaches the
 * catalogs only through these properties.
 */
namespace Lannoria.Product.Manager.Computer
{

	#region Public Class ManagerComputer

	public class ManagerComputer: IManagerHeterogeneous
	{
		#region Public Methods

		/// <summary>
		/// Searches blade, disk drive controller, NAS server, server and workstation, in that
		/// order, which is not the order the fields are declared. The first non-null result is
		/// returned, so for a name stored as both a blade and a server the blade is returned. Null
		/// means no match.
		/// </summary>
		public Lannoria.Product.Definition.Device FindByName(string name)
		{
			Lannoria.Product.Definition.Device def = null;
			def = ManagerBlade.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerDiskDriveController.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerNasServer.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerServer.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerWorkstation.Query.FindByName(name);
			if(def!=null) return def;

			return null;
		}
		#endregion

		#region Private Members

		/// <summary>
		/// Each catalog is created once with its owner and lives as long as it does; the properties
		/// hand out the same instance every time.
		/// </summary>
		private ManagerServer mgrServer = new ManagerServer();

		private ManagerNasServer mgrNasServer = new ManagerNasServer();

		private ManagerDiskDriveController mgrDiskDriveController = new ManagerDiskDriveController();

		private ManagerBlade mgrBlade = new ManagerBlade();

		private ManagerWorkstation mgrWorkstation = new ManagerWorkstation();

		#endregion

		#region Managers

		/// <summary>
		/// Provide a ManagerServer
		/// </summary>
		public ManagerServer ManagerServer
		{	
			get
			{
				return mgrServer;
			}
		}

		/// <summary>
		/// Provide a ManagerNasServer
		/// </summary>
		public ManagerNasServer ManagerNasServer
		{	
			get
			{
				return mgrNasServer;
			}
		}

		/// <summary>
		/// Provide a ManagerDiskDriveController
		/// </summary>
		public ManagerDiskDriveController ManagerDiskDriveController
		{	
			get
			{
				return mgrDiskDriveController;
			}
		}

		/// <summary>
		/// Provide a ManagerBlade
		/// </summary>
		public ManagerBlade ManagerBlade
		{	
			get
			{
				return mgrBlade;
			}
		}

		/// <summary>
		/// Provide a ManagerWorkstation
		/// </summary>
		public ManagerWorkstation ManagerWorkstation
		{	
			get
			{
				return mgrWorkstation;
			}
		}

		#endregion
	}
	#endregion

	#region Public Class ManagerServer
	public class ManagerServer: Lannoria.Product.Collection.ServerMap, IManagerHomogeneous
	{
		/// <summary>
		/// A public field assigned in the constructor. Each manager class below follows the same
		/// pattern.
		/// </summary>
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerServer():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerNasServer
	public class ManagerNasServer: Lannoria.Product.Collection.NasServerMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerNasServer():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerDiskDriveController
	public class ManagerDiskDriveController: Lannoria.Product.Collection.DiskDriveControllerMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerDiskDriveController():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerBlade
	public class ManagerBlade: Lannoria.Product.Collection.BladeMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerBlade():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}	
	}
	#endregion

	#region Public Class ManagerWorkstation
	public class ManagerWorkstation: Lannoria.Product.Collection.WorkstationMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerWorkstation():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	
	 
	}
	#endregion

}
