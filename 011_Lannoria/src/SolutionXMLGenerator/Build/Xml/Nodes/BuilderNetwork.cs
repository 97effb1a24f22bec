/*
 * Writes one Device element per networking device found in a topology node. Each element records
 * the device's identity, part number, port counts by connector kind, open and used connections,
 * price and connector IDs. buildXml returns null unless it was given a TopologyNode; otherwise it
 * returns the node passed to the constructor with the devices appended. Devices in the topology
 * that are not NetworkingNode instances are skipped.
 */
using System;
using System.Xml;

using Lannoria.Collection;
using Lannoria.Network.Collection;
using Lannoria.Network.Collection.Composite;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Product.Definition;

using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.Nodes
{
    public class BuilderNetwork : BuilderNode
    {
        private XmlNode xmlnode;
        private Node nodes;

        public BuilderNetwork(XmlNode xmlnode, Node nodes)
        {
            this.xmlnode = xmlnode;
            this.nodes = nodes;
        }

        internal XmlNode buildXml()
        {
            if (nodes == null)
                return null;

            if (!(nodes is TopologyNode))
                return null;

            foreach (Node node in (nodes as TopologyNode).Devices)
            {
                if (node is NetworkingNode)
                {
                    NetworkingNode networkNode = (NetworkingNode)node;
                    // The Device element is appended before the definition check, so a networking
                    // node without a device definition leaves an empty Device element.
                    XmlNode nodeTemp = AddElementNode(xmlnode, NodeNames.Device);
                    if (networkNode.DeviceDefinition != null)
                    {
                        string sPreExist = PreExistDevice(networkNode).ToString();
                        // Here the device class is the product type Name, not the DisplayName used
                        // for computers and tapes.
                        buildXml(nodeTemp, networkNode.Name, networkNode.DeviceDefinition.ProductType.Name, networkNode.GUID.ToString(), sPreExist);

                        // When part numbers exist but the merger info or its value is null, no
                        // PartNo attribute is written at all. With an empty list, it is written
                        // empty.
                        if (networkNode.DeviceDefinition.ProductType.arrPartNumber.Count > 0)
                        {
                            if (networkNode.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo != null
                             && networkNode.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value != null)
                                AddAttribute(nodeTemp, NodeNames.PartNo, networkNode.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value.ToString());
                        }
                        else
                            AddAttribute(nodeTemp, NodeNames.PartNo, string.Empty);

                        AddAttribute(nodeTemp, NodeNames.Type, networkNode.DeviceDefinition.GetType().Name);

                        AddTextNode(nodeTemp, NodeNames.RackMount, string.Empty);

                        // Each connector is counted into at most one group: LAN (10 Mbps, 100 Mbps
                        // or 1 Gbps Ethernet), fibre (1, 2 or 10 GB FC) or SCSI (Centronics, VHDCI
                        // or Micro-D). Other connector types count in none of these groups.
                        int iNumberOfSCSIConnectors = 0;
                        int iFibre = 0;
                        int iLan = 0;
                        int iConnectorCount = 0;
                        foreach (Connector connector in networkNode.Connectors)
                        {
                            if ((connector.Type.Equals(EnumPhysicalConnector.Ethernet_10Mbps))
                             || (connector.Type.Equals(EnumPhysicalConnector.Ethernet_100Mbps))
                             || (connector.Type.Equals(EnumPhysicalConnector.Ethernet_1Gbps)))
                            {
                                iLan++;
                            }
                            else
                                if ((connector.Type.Equals(EnumPhysicalConnector.FC_1GB))
                                 || (connector.Type.Equals(EnumPhysicalConnector.FC_2GB))
                                 || (connector.Type.Equals(EnumPhysicalConnector.FC_10GB)))
                                {
                                    iFibre++;
                                }
                                else
                                    if ((connector.Type.Equals(EnumPhysicalConnector.SCSI_Centronics))
                                     || (connector.Type.Equals(EnumPhysicalConnector.SCSI_VHDCI))
                                     || (connector.Type.Equals(EnumPhysicalConnector.SCSI_Micro_D)))
                                     {
                                        iNumberOfSCSIConnectors++;
                                     }

                            // The connected count does not depend on type: any connector with an
                            // edge is counted.
                            if (connector.Edge != null)
                            {
                                iConnectorCount++;
                            }
                        }

                        AddTextNode(nodeTemp, NodeNames.MaxSCSIPorts, iNumberOfSCSIConnectors.ToString());
                        AddTextNode(nodeTemp, NodeNames.MaxFibrePorts, iFibre.ToString());
                        AddTextNode(nodeTemp, NodeNames.MaxLANPorts, iLan.ToString());
                        // Open connections are all connectors minus the connected ones. For
                        // example, 8 connectors with 3 edges give 5 open connections and 3 used
                        // ports. Exported connectors are not part of either count.
                        int iOpen = networkNode.Connectors.Length - iConnectorCount;
                        AddTextNode(nodeTemp, NodeNames.OpenConnections, iOpen.ToString());
                        // MaxScsiConnections and InternodeConnectionRatio are always written with
                        // empty text.
                        AddTextNode(nodeTemp, NodeNames.MaxScsiConnections, string.Empty);
                        AddTextNode(nodeTemp, NodeNames.InternodeConnectionRatio, string.Empty);

                        if (networkNode.DeviceDefinition != null)
                            CreatePriceNode(nodeTemp, networkNode.DeviceDefinition.ProductType);

                        CreateConnectorIDNodes(nodeTemp, networkNode.Connectors);

                        // Connector IDs are written for the device's own connectors and then for
                        // its exported connectors.
                        CreateConnectorIDNodes(nodeTemp, networkNode.ExportedConnectors);

                        // UsedPorts comes last, after the connector IDs, and repeats the connected
                        // count used for OpenConnections.
                        AddTextNode(nodeTemp, NodeNames.UsedPorts, iConnectorCount.ToString());
                    }
                }
            }

            return xmlnode;
        }
    }
}
