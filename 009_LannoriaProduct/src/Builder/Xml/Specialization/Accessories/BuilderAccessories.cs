/*
 * Shared base for accessory builders. It keeps the node and the accessory device, and leaves all
 * parsing to BuilderDevice, whose buildObject returns the device and whose buildXml returns null.
 */
using System.Xml;
using Lannoria.Product.Definition.Accessories;

namespace Lannoria.Product.Builder.Xml.Specialization.Accessories
{
	internal abstract class BuilderAccessories:BuilderDevice
	{
		private XmlNode nodeAccessories;
		private AccessoriesDevice accessoriesDevice;
		internal BuilderAccessories(XmlNode nodeAccessories,AccessoriesDevice accessoriesDevice):base(nodeAccessories,accessoriesDevice)
		{
			this.nodeAccessories=nodeAccessories;
			this.accessoriesDevice=accessoriesDevice;
		}

		public override object buildObject()
		{
			return base.buildObject();
		}
		public override XmlNode buildXml()
		{
			return base.buildXml();
		}
	}
}
