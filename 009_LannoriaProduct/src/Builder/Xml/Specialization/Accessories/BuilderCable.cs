/*
 * Builds a Cable from its XML node through the accessory and device base builders.
 */
using System.Xml;
using Lannoria.Product.Definition.Accessories;


namespace Lannoria.Product.Builder.Xml.Specialization.Accessories
{
	internal class BuilderCable:BuilderAccessories
	{
		private XmlNode nodeCable;
		private Cable cable;

		internal BuilderCable(XmlNode nodeCable,Cable cable):base(nodeCable,cable)
		{
			this.nodeCable=nodeCable;
			this.cable=cable;
		}

		public override object buildObject()
		{
			// Returns null unless both the node and the cable are set; the base builder checks
			// only the node.
			if((null == nodeCable)||(null == cable))  return null;
			return base.buildObject();
		}
		public override XmlNode buildXml()
		{
			return base.buildXml();
		}
	}//public class BuilderCable:BuilderAccessories
}
