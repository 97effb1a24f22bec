/*
 * Builds an ExtensionKits object from its XML node through the base builders.
 */
using System.Xml;

using Lannoria.Product.Definition.Accessories;

namespace Lannoria.Product.Builder.Xml.Specialization.Accessories
{
	internal class BuilderExtensionKits:BuilderAccessories
	{
		private XmlNode nodeExtensionKits;
		private ExtensionKits extensionKits;
		internal BuilderExtensionKits(XmlNode nodeExtensionKits,ExtensionKits extensionKits):base(nodeExtensionKits,extensionKits)
		{
			this.nodeExtensionKits=nodeExtensionKits;
			this.extensionKits=extensionKits;
		}

		public override object buildObject()
		{
			// Requires both the node and the kit object, so a null kit yields null before the base
			// can touch its ProductType.
			if((null == nodeExtensionKits)||(null == extensionKits)) return null;
			return base.buildObject();
		}
		public override XmlNode buildXml()
		{
			return base.buildXml();
		}
	}//public class BuilderExtensionKits:BuilderAccessories
}
