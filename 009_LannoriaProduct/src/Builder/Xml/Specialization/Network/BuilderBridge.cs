/*
 * Fills a Bridge definition from its XML node. The bridge interface node, when present, supplies
 * the bridge's connection type, and the MAX_LUN subnode is converted into MaxLun. BuilderNetwork
 * then adds the fields shared by network devices, and buildXml only delegates to the base.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Network
{
	internal class BuilderBridge:BuilderNetwork
	{
		private XmlNode nodeBridge;
		private Product.Definition.Network.Bridge bridge;


		internal BuilderBridge(XmlNode nodeBridge,Product.Definition.Network.Bridge bridge):base(nodeBridge,bridge)
		{
			this.nodeBridge	=	nodeBridge;
			this.bridge		=	bridge;
		}

        #region IBuilderGeneric Members

        public override object buildObject()
        {
            // Returning null here also keeps BuilderNetwork.buildObject from running, since it
            // uses the node without a null check.
            if (this.nodeBridge == null || this.bridge == null)
                return null;

            //Extract contents and populate 
            XmlNode bridgeIntfaceNode = nodeBridge.SelectSingleNode(XmlDefinition.BRIDGE_INFO_NODE);
            if (bridgeIntfaceNode != null)
            {
                this.GetConnectionType(bridgeIntfaceNode, this.bridge.ConnectionType);
            }
            bridge.MaxLun = Definitions.ToInt(Definitions.GetSubNodeValue(nodeBridge, XmlDefinition.MAX_LUN_NODE));
            return base.buildObject();
        }

		public override XmlNode buildXml()
		{
			return base.buildXml();
		}
		#endregion
	}
}
