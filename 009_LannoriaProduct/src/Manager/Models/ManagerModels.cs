/*
 * Wraps the model-name catalog, a map of model devices with a ProductQuery built over it, and
 * looks devices up by name through that query.
 */
namespace Lannoria.Product.Manager.Models
{
	#region Public Class ManagerModels

	public class ManagerModels: IManagerHeterogeneous
	{
		#region Public Methods

		public Lannoria.Product.Definition.Device FindByName(string name)
		{
			return ManagerModelName.Query.FindByName(name);
		}

		#endregion

		#region Private Members

		private ManagerModelName mgrModelName = new ManagerModelName();

		#endregion

		#region Managers

		/// <summary>
		/// Provide a ManagerModelName
		/// </summary>
		public ManagerModelName ManagerModelName
		{	
			get
			{
				return mgrModelName;
			}
		}

		#endregion
	}
	#endregion

	#region Public Class ManagerModelName

	public class ManagerModelName: Lannoria.Product.Collection.ModelDeviceMap, IManagerHomogeneous
	{
		/// <summary>
		/// Kept private behind a read-only property, unlike the public Query fields of the other
		/// managers, so callers cannot replace it.
		/// </summary>
		private Lannoria.Product.Query.ProductQuery query;

		internal ManagerModelName():base()
		{	
			query  = new Lannoria.Product.Query.ProductQuery(this);
		}
		
	
		public Lannoria.Product.Query.ProductQuery Query
		{	
			get	{	return query;}
		}

	}


	#endregion

}
