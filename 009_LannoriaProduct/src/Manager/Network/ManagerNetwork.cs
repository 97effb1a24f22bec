/*
 * Groups the network device catalogs: bridges, routers, serverless backup devices and switches.
 * Each catalog is a map collection that creates a ProductQuery over itself in its internal
 * constructor, and ManagerNetwork owns one of each. FindByName asks them in a fixed order and
 * stops at the first device found.
 */
namespace Lannoria.Product.Manager.Network
{
	#region Public Class ManagerNetwork

	public class ManagerNetwork: IManagerHeterogeneous
	{
		#region Public Methods

		/// <summary>
		/// Searches bridge, router, serverless backup, then switch. A name present in several
		/// catalogs resolves to the earliest one, and null means none matched.
		/// </summary>
		public Lannoria.Product.Definition.Device FindByName(string name)
		{
			Lannoria.Product.Definition.Device def = null;
			def = ManagerBridge.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerRouter.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerServerLessBackup.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerSwitch.Query.FindByName(name);
			if(def!=null) return def;
	
			return null;		
		}
		#endregion

		#region Private Members

		private ManagerBridge mgrBridge = new ManagerBridge();

		private ManagerRouter mgrRouter = new ManagerRouter();

		/// <summary>
		/// Both this field and mgrSwitch use classes defined alongside ManagerNetwork in the same
		/// namespace.
		/// </summary>
		private ManagerServerLessBackup mgrServerlessBackup = new ManagerServerLessBackup();

		private ManagerSwitch mgrSwitch = new ManagerSwitch();

		#endregion

		#region Managers

		/// <summary>
		/// Provide a ManagerBridge
		/// </summary>
		public ManagerBridge ManagerBridge
		{	
			get
			{
				return mgrBridge;
			}
		}

		/// <summary>
		/// Provide a ManagerRouter
		/// </summary>
		public ManagerRouter ManagerRouter
		{	
			get
			{
				return mgrRouter;
			}
		}

		/// <summary>
		/// Provide a ManagerServerLessBackup
		/// </summary>
		public ManagerServerLessBackup ManagerServerLessBackup
		{	
			get
			{
				return mgrServerlessBackup;
			}
		}

		/// <summary>
		/// Provide a ManagerSwitch
		/// </summary>
		public ManagerSwitch ManagerSwitch
		{	
			get
			{
				return mgrSwitch;
			}
		}

		#endregion
	}
	#endregion

	#region Public Class ManagerBridge
	public class ManagerBridge: Lannoria.Product.Collection.BridgeMap, IManagerHomogeneous
	{
		/// <summary>
		/// A public field assigned in the constructor, set up the same way in ManagerRouter.
		/// </summary>
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerBridge():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerRouter
	public class ManagerRouter: Lannoria.Product.Collection.RouterMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerRouter():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion
}
