/*
 * Base for application definitions, adding a generic-product flag, a company name and a Model
 * created with each instance. Print adds nothing beyond the ProductType.
 */
using System;                             


namespace Lannoria.Product.Definition.Application
{
	[Serializable]
	public class ApplicationDevice :Device
	{

		#region Public 'Public' Methods

		public override void Print()
		{
			base.Print();
		}

		#endregion	
	
		#region Public 'Public' Properties

		public bool GenericProduct;

		public string			CompanyName;

		public Model			Model = new Model();

		#endregion	

	}
}
