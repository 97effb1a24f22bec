/*
 * Turns a switch XML node into a Switch definition. The switch info child is read into the
 * connection type before the network-level builder adds the generic flag and performance.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Network
{
	internal class BuilderSwitch:BuilderNetwork
	{
		private XmlNode nodeSwitch;
		private Product.Definition.Network.Switch switchInst;


		internal BuilderSwitch(XmlNode nodeSwitch,Product.Definition.Network.Switch switchInst):base(nodeSwitch,switchInst)
		{
			this.nodeSwitch		=	nodeSwitch;
			this.switchInst		=	switchInst;

		}

        #region IBuilderGeneric Members

        public override object buildObject()
        {
            // A null node, such as one from a failed XPath lookup, makes buildObject return null
            // without reaching the base builders.
            if (this.nodeSwitch == null || this.switchInst == null)
                return null;

            //Extract other network node and populate the properties in switch
            XmlNode nodeSwitchInfo = nodeSwitch.SelectSingleNode(XmlDefinition.SWITCH_INFO_NODE);
            // Without the info node, the connection type is left as constructed.
            if (nodeSwitchInfo != null)
            {
                this.GetConnectionType(nodeSwitchInfo, this.switchInst.ConnectionType);
            }
            return base.buildObject();
        }

		public override XmlNode buildXml()
		{
			return base.buildXml();
		}

		#endregion
	}
}
