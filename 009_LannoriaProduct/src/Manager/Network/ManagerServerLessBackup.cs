/*
 * Defines the serverless backup and switch catalogs used by ManagerNetwork. Each is a map
 * collection that creates a ProductQuery over itself in an internal constructor.
 */
namespace Lannoria.Product.Manager.Network
{
	#region Public Class ManagerServerLessBackup
	public class ManagerServerLessBackup: Lannoria.Product.Collection.ServerLessBackupMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerServerLessBackup():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerSwitch
	public class ManagerSwitch: Lannoria.Product.Collection.SwitchMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerSwitch():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion
}
