/*
 * Common base for accessory definitions; it adds nothing to Device except its constructor.
 */
using System;                             
using System.Xml.Serialization;
using Lannoria.Product;

namespace  Lannoria.Product.Definition.Accessories
{
	[Serializable]
	public class AccessoriesDevice:Device
	{
		public AccessoriesDevice():base()
		{
		}
	}
}
