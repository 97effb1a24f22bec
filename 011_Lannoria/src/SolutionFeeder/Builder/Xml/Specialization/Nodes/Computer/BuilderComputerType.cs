/*
 * Fills a ComputerType from a server device element. It first runs the BuilderNode base step for
 * the name, model, node ID and pre-existing flag, then reads the server type, software, operating
 * system, cluster support and disk controller. HBA and tape children go as whole node lists to
 * composite builders that fill the Hbas and Tapes collections. Volumes are built one by one here
 * through BuilderVolume and appended to Volumes. Price, connector IDs and cluster name are read
 * last, each filled in place on the ComputerType.
 */
using System.Xml;
using Lannoria.SolutionFeeder.Builder.Xml.Composite;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.CommonType;
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Computer;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Builder.Xml.Specialization.Nodes.Computer
{
    public class BuilderComputerType : BuilderNode
    {
        /// <summary>
        /// These fields are kept alongside the base class's own private copies so this class can
        /// reach the element and the object through their specific types.
        /// </summary>
        XmlNode deviceNode;
        ComputerType computerType;

        public BuilderComputerType(XmlNode deviceNode, ComputerType computerType)
            : base(deviceNode, computerType)
        {
            this.deviceNode = deviceNode;
            this.computerType = computerType;
        }

        /// <summary>
        /// Hides BuilderNode.buildObject; it returns null if either input is null, otherwise the
        /// same ComputerType passed to the constructor.
        /// </summary>
        public ComputerType buildObject()
        {
            if (deviceNode == null)
                return null;
            if (computerType == null)
                return null;

            //server device attributes
            base.buildObject();

            //Server type
            computerType.ServerTypeString = Definitions.getAttributeValue(deviceNode, XmlDefinition.TYPE_ATTRIBUTE);

            //software
            XmlNode softwareNode = deviceNode.SelectSingleNode(XmlDefinition.SOFTWARE_NODE);
            // The software and Os members are dereferenced directly, so the ComputerType must
            // already hold instances of both before this runs.
            computerType.software.Name = Definitions.getAttributeValue(softwareNode, XmlDefinition.NAME_ATTRIBUTE);
            computerType.software.Version = Definitions.getAttributeValue(softwareNode, XmlDefinition.VERSION_ATTRIBUTE);
            computerType.software.SoftwareType = Definitions.GetSubNodeValue(softwareNode, XmlDefinition.TYPE_ATTRIBUTE);

            //OS node
            XmlNode osNode = deviceNode.SelectSingleNode(XmlDefinition.OS_NODE);
            // Without an OS child, Os keeps its prior values.
            if (osNode != null)
            {
                computerType.Os.Name = Definitions.getAttributeValue(osNode, XmlDefinition.NAME_ATTRIBUTE);
                computerType.Os.Version = Definitions.getAttributeValue(osNode, XmlDefinition.VERSION_ATTRIBUTE);
            }

            //cluster support
            computerType.ClusterSupport = Definitions.ToBoolean(Definitions.GetSubNodeValue(deviceNode, XmlDefinition.CLUSTER_SUPPORT_NODE));

            //disk controller
            XmlNode diskControllerNode = deviceNode.SelectSingleNode(XmlDefinition.DISK_CONTROLLER_NODE);
            // Only the controller's name attribute is kept.
            if (diskControllerNode != null)
            {
                computerType.DiskController = Definitions.getAttributeValue(diskControllerNode, XmlDefinition.NAME_ATTRIBUTE);
            }

            //hbas
            XmlNodeList hbaNodes = deviceNode.SelectNodes(XmlDefinition.HBA_NODE);
            // The composite builder is created only when at least one HBA child exists, so with
            // none the Hbas collection is left as it was; tapes follow the same rule.
            if (hbaNodes.Count > 0)
            {
                BuilderCompositeHBA builderHBAs = new BuilderCompositeHBA(hbaNodes, computerType.Hbas);
                if (builderHBAs != null)
                    builderHBAs.buildObject();
            }
            
            //tapes
            XmlNodeList tapeNodes = deviceNode.SelectNodes(XmlDefinition.TAPE_NODE);
            if (tapeNodes.Count > 0)
            {
                BuilderCompositeComputerTape builderComputerTapes = new BuilderCompositeComputerTape(tapeNodes, computerType.Tapes);
                if (builderComputerTapes != null)
                    builderComputerTapes.buildObject();
            }

            //volumes
            XmlNodeList volumeNodes = deviceNode.SelectNodes(XmlDefinition.VOLUME_NODE);
            if (volumeNodes.Count > 0)
            {
                // Each volume child gets a new VolumeType, which BuilderVolume fills and which is
                // then appended to Volumes in document order.
                for (int i = 0; i < volumeNodes.Count; i++)
                {
                    XmlNode volumeNode = volumeNodes.Item(i);
                    VolumeType volume = new VolumeType();
                    if (volume != null)
                    {
                        BuilderVolume volumeBuilder = new BuilderVolume(volumeNode, volume);
                        if (volumeBuilder != null)
                            volumeBuilder.buildObject();
                        computerType.Volumes.Add(volume);
                    }
                }
            }

            //price
            XmlNode priceNode = deviceNode.SelectSingleNode(XmlDefinition.PRICE_NODE);
            if (priceNode != null)
            {
                // The return value is ignored because BuilderPrice fills computerType.Price in
                // place.
                BuilderPrice builderPrice = new BuilderPrice(priceNode, computerType.Price);
                builderPrice.buildObject();
            }

            //connectorids
            BuilderCompositeConnectorID builderConnectorID = new BuilderCompositeConnectorID(deviceNode, computerType.Connectorids);
            // The connector ID builder receives the device element itself rather than a selected
            // child, and it runs with no presence check.
            if (builderConnectorID != null)
                builderConnectorID.buildObject();

            // The cluster name is taken from child element text, separately from the
            // ClusterSupport flag read earlier.
            computerType.ClusterName = Definitions.GetSubNodeValue(deviceNode, XmlDefinition.CLUSTER_NODE);

            return computerType;
        }
    }
}
