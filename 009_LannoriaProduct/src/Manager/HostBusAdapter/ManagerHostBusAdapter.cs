/*
 * Wraps the single host bus adapter catalog, a map collection with its own ProductQuery, and
 * exposes it through ManagerHBA.
 */
namespace Lannoria.Product.Manager.HostBusAdapter
{

	#region Public Class ManagerHostBusAdapter

	public class ManagerHostBusAdapter: IManagerHeterogeneous
	{
		#region Public Methods

		public Lannoria.Product.Definition.Device FindByName(string name)
		{
			// Delegates straight to the HBA catalog's query, so the result is whatever that query
			// returns for the name.
			return ManagerHBA.Query.FindByName(name);
		}
		#endregion

		#region Private Members

		private ManagerHBA mgrHBA = new ManagerHBA();

		#endregion

		#region Managers

		/// <summary>
		/// Provide a ManagerHBA
		/// </summary>
		public ManagerHBA ManagerHBA
		{	
			get
			{
				return mgrHBA;
			}
		}

		#endregion
		
	}
	#endregion

	#region Public Class ManagerHBA
	public class ManagerHBA: Lannoria.Product.Collection.HBAMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerHBA():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion
}
