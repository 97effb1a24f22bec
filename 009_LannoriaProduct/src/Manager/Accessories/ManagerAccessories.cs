/*
 * Groups three accessory catalogs: media groups, cables and extension kits. Each catalog class is
 * a map collection that builds a ProductQuery over itself in its constructor. ManagerAccessories
 * owns one instance of each and searches them by name. The constructors are internal, so the
 * catalogs are created only inside this assembly, here through ManagerAccessories' field
 * initializers.
 */
namespace Lannoria.Product.Manager.Accessories
{

	#region Public Class ManagerAccessories

	public class ManagerAccessories: IManagerHeterogeneous
	{
		#region Public Methods

		/// <summary>
		/// Tries cables, then extension kits, then media groups, and returns the first non-null
		/// result. If a name appears in more than one catalog, the cable wins. A null result means
		/// no catalog matched.
		/// </summary>
		public Lannoria.Product.Definition.Device FindByName(string name)
		{
			Lannoria.Product.Definition.Device def = null;
			def = ManagerCable.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerExtensionKits.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerMediaGroup.Query.FindByName(name);
			if(def!=null) return def;

			return null;

		}
		#endregion

		#region Private Members

		private ManagerMediaGroup mgrMediaGroup = new ManagerMediaGroup();

		private ManagerCable mgrCable = new ManagerCable();

		private ManagerExtensionKits mgrExtensionKits = new ManagerExtensionKits();

		#endregion

		#region Managers

		/// <summary>
		/// Provide a ManagerMediaGroup
		/// </summary>
		public ManagerMediaGroup ManagerMediaGroup
		{	
			get
			{
				return mgrMediaGroup;
			}
		}

		/// <summary>
		/// Provide a ManagerCable
		/// </summary>
		public ManagerCable ManagerCable
		{	
			get
			{
				return mgrCable;
			}
		}

		/// <summary>
		/// Provide a ManagerExtensionKits
		/// </summary>
		public ManagerExtensionKits ManagerExtensionKits
		{	
			get
			{
				return mgrExtensionKits;
			}
		}

		#endregion
	}
	#endregion

	#region Public Class ManagerMediaGroup
	public class ManagerMediaGroup: Lannoria.Product.Collection.MediaGroupMap, IManagerHomogeneous
	{
		/// <summary>
		/// A public field assigned once in the constructor to a query bound to this map.
		/// ManagerCable and ManagerExtensionKits set theirs up in the same way.
		/// </summary>
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerMediaGroup():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerCable
	public class ManagerCable: Lannoria.Product.Collection.CableMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerCable():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerExtensionKits
	public class ManagerExtensionKits: Lannoria.Product.Collection.ExtensionKitsMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerExtensionKits():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

}
