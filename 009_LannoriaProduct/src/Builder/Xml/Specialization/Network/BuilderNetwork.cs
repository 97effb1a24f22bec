/*
 * Abstract middle layer for network device builders. Each subclass fills its own fields first and
 * then calls this buildObject. It sets the generic-product flag from the node's GENERIC_ATTRIBUTE,
 * fills Performance from the performance child, and continues into BuilderDevice. Subclasses call
 * it only after their own null checks, because it dereferences the node directly.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition.Network;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.Network
{
	internal abstract class BuilderNetwork:BuilderDevice
	{
		private XmlNode nodeNetwork;
		private NetworkDevice NetworkDevice;

		internal BuilderNetwork(XmlNode nodeNetwork,NetworkDevice NetworkDevice):base(nodeNetwork,NetworkDevice)
		{
			this.nodeNetwork								=	nodeNetwork;
			this.NetworkDevice								=	NetworkDevice;
		}
        #region IBuilderGeneric Members

        public override object buildObject()
        {
            NetworkDevice.GenericProduct = Definitions.ToBoolean(Definitions.getAttributeValue(nodeNetwork, XmlDefinition.GENERIC_ATTRIBUTE));

            // build performance
            XmlNode nodePerformance = nodeNetwork.SelectSingleNode(XmlDefinition.PERFORMANCE_NODE);
            // A device without a performance node keeps whatever Performance values it already
            // had.
            if (nodePerformance != null)
            {
                this.GetPerformanceInfo(nodePerformance, NetworkDevice.Performance);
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
