/*
 * Groups the application-software catalogs: ISV, database, OBDR and general software. Each catalog
 * is a map collection that creates a ProductQuery over itself when constructed, and
 * ManagerApplication holds one of each. FindByName searches them in a fixed order and stops at the
 * first match. The internal constructors keep creation of these catalogs inside the assembly.
 */
namespace Lannoria.Product.Manager.Application
{

	#region Public Class ManagerApplication

	public class ManagerApplication: IManagerHeterogeneous
	{
		#region Public Methods

		/// <summary>
		/// Searches database, then ISV, then OBDR, then software; this order differs from the order
		/// the fields are declared. The first non-null result wins, so a name shared by two
		/// catalogs resolves to the earlier one. Null is returned when none match.
		/// </summary>
		public Lannoria.Product.Definition.Device FindByName
(string name)
		{
			Lannoria.Product.Definition.Device def = null;
			def = ManagerDatabase.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerISV.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerOBDR.Query.FindByName(name);
			if(def!=null) return def;

			def = ManagerSoftware.Query.FindByName(name);
			if(def!=null) return def;

			return null;

		}
		#endregion

		#region Private Members

		private ManagerISV mgrISV = new ManagerISV();

		private ManagerDatabase mgrDatabase = new ManagerDatabase();

		private ManagerOBDR mgrOBDR = new ManagerOBDR();

		private ManagerSoftware mgrSoftware = new ManagerSoftware();

		#endregion

		#region Managers

		/// <summary>
		/// Provide a ManagerISV
		/// </summary>
		public ManagerISV ManagerISV
		{	
			get
			{
				return mgrISV;
			}
		}

		/// <summary>
		/// Provide a ManagerDatabase
		/// </summary>
		public ManagerDatabase ManagerDatabase
		{	
			get
			{
				return mgrDatabase;
			}
		}

		/// <summary>
		/// Provide a ManagerOBDR
		/// </summary>
		public ManagerOBDR ManagerOBDR
		{	
			get
			{
				return mgrOBDR;
			}
		}

		/// <summary>
		/// Provide a ManagerSoftware
		/// </summary>
		public ManagerSoftware ManagerSoftware
		{	
			get
			{
				return mgrSoftware;
			}
		}

		#endregion
	}
	#endregion

	#region Public Class ManagerISV
	public class ManagerISV: Lannoria.Product.Collection.ISVMap, IManagerHomogeneous
	{
		/// <summary>
		/// A public field set in the constructor. Every homogeneous manager in this file builds its
		/// query from this in the same way.
		/// </summary>
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerISV():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerDatabase
	public class ManagerDatabase: Lannoria.Product.Collection.DatabaseMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerDatabase():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerOBDR
	public class ManagerOBDR: Lannoria.Product.Collection.OBDRMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerOBDR():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}
	}
	#endregion

	#region Public Class ManagerSoftware
	public class ManagerSoftware: Lannoria.Product.Collection.SoftwareMap, IManagerHomogeneous
	{
		public Lannoria.Product.Query.ProductQuery Query;

		internal ManagerSoftware():base()
		{	
			Query  = new Lannoria.Product.Query.ProductQuery(this);
		}	
	}
	#endregion

}
