/*
 * Fills a NetworkDevice from its element. After the BuilderNode base step, it reads the part
 * number and type attributes. It then reads rack mount, port limits, open and SCSI connection
 * counts and the internode connection ratio from child element text. A price child is read into
 * the device's own price object when present, connector IDs are read from the same element, and
 * the used port count comes last.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType;
using Lannoria.SolutionFeeder.Definition.Nodes.Network;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Network
{
    public class BuilderNetworkDevice : BuilderNode
    {
        XmlNode networknode;
        NetworkDevice networkDevice;

        public BuilderNetworkDevice(XmlNode networknode, NetworkDevice networkDevice)
            : base(networknode, networkDevice)
        {
            this.networknode = networknode;
            this.networkDevice = networkDevice;
        }

        /// <summary>
        /// Hides the base buildObject; it returns null when either input is null, otherwise the
        /// same NetworkDevice.
        /// </summary>
        public NetworkDevice buildObject()
        {
            if (networknode == null)
                return null;
            if (networkDevice == null)
                return null;

            base.buildObject();

            networkDevice.PartNo = Definitions.getAttributeValue(networknode, XmlDefinition.PART_NO_ATTRIBUTE);
            networkDevice.Type = Definitions.getAttributeValue(networknode, XmlDefinition.TYPE_ATTRIBUTE);

            networkDevice.RackMount = Definitions.ToBoolean(Definitions.GetSubNodeValue(networknode, XmlDefinition.RACKMOUNT_NODE));
            // The port and connection counts all go through Definitions.ToInt, while the ratio
            // below is parsed as a double and narrowed to float.
            networkDevice.MaxSCSIPorts = Definitions.ToInt(Definitions.GetSubNodeValue(networknode, XmlDefinition.MAXSCSIPORTS_NODE));
            networkDevice.MaxFibrePorts = Definitions.ToInt(Definitions.GetSubNodeValue(networknode, XmlDefinition.MAXFIBREPORTS_NODE));
            networkDevice.MaxLANPorts = Definitions.ToInt(Definitions.GetSubNodeValue(networknode, XmlDefinition.MAXLANPORTS_NODE));
            networkDevice.OpenConnections = Definitions.ToInt(Definitions.GetSubNodeValue(networknode, XmlDefinition.OPENCONNECTIONS_NODE));
            networkDevice.MaxScsiConnections = Definitions.ToInt(Definitions.GetSubNodeValue(networknode, XmlDefinition.MAXSCSICONNECTIONS_NODE));
            networkDevice.InternodeConnectionRatio = (float)Definitions.ToDouble(Definitions.GetSubNodeValue(networknode, XmlDefinition.INTERNODECONNECTIONRATIO_NODE));

            XmlNode priceNode = networknode.SelectSingleNode(XmlDefinition.PRICE_NODE);
            // Without a price child, the device's price object keeps its prior values.
            if (priceNode != null)
            {
                BuilderPrice builderPrice = new BuilderPrice(priceNode, networkDevice.price);
                builderPrice.buildObject();
            }

            //connectorids
            BuilderCompositeConnectorID connectorIds = new BuilderCompositeConnectorID(networknode, networkDevice.ConnectorIds);
            if (connectorIds != null)
                connectorIds.buildObject();

            // UsedPorts comes from its own child element and is read independently of the port
            // limits above.
            networkDevice.UsedPorts = Definitions.ToInt(Definitions.GetSubNodeValue(networknode, XmlDefinition.USEDPORTS_NODE));

            return networkDevice;
        }
    }
}
