/*
 * Abstract root of the definitions. Each instance owns a ProductType created at construction, and
 * Print prints it, so a subclass that calls base.Print ends its output with that block.
 */
using System;                             
using Lannoria.Product;

namespace Lannoria.Product.Definition
{
	[Serializable]
	public abstract class Device
	{
		#region Public 'Public' Methods
		public Device()
		{
			// Intentionally left blank
		}

		public virtual void Print()
		{
			ProductType.Print();

		}
		#endregion

		#region Public 'Public' Properties

		public ProductType ProductType
		{
			get { return productType; }
			set { productType = value; }	
		}

		#endregion

		#region Data Members
		ProductType productType = new ProductType();
		
		#endregion
	}
}
