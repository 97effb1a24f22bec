/*
 * Fills the given XML node with one RAID disk array: identity attributes, part number, the volumes
 * of its hard disks, a price node and Fibre Channel port counts. buildXml reads the device
 * definition before any check, so the RAID node must have one.
 */
using System;
using System.Xml;

using Lannoria.Collection;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Product.Definition.Storage;

using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.Nodes
{
    public class BuilderDiskArray : BuilderNode
    {
        private XmlNode xmlnode;
        private RAIDNode node;

        public BuilderDiskArray(XmlNode xmlnode, RAIDNode node)
        {
            this.xmlnode = xmlnode;
            this.node = node;
        }

        internal XmlNode buildXml()
        {
            RAID diskArray = node.DeviceDefinition;
            string sXMLDeviceClass = diskArray.Model.ModelName;

            bool bPreExist = PreExistDevice(node);
            string sPreExist = bPreExist.ToString();
            buildXml(xmlnode, node.Name, sXMLDeviceClass, node.GUID.ToString(), sPreExist);

            // The part number is the pre-merger number of the first part-number entry, or empty
            // when the list has none.
            if (node.DeviceDefinition.ProductType.arrPartNumber.Count > 0)
                AddAttribute(xmlnode, NodeNames.PartNo, node.DeviceDefinition.ProductType.arrPartNumber[0].MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value);
            else
                AddAttribute(xmlnode, NodeNames.PartNo, string.Empty);

            foreach (HardDiskNode hardDiskNode in node.HardDisks)
            {
                BuilderVolumes volumesCollector = new BuilderVolumes(xmlnode, hardDiskNode.Volumes);
                volumesCollector.buildXml();
            }

            if (node.DeviceDefinition != null)
                CreatePriceNode(xmlnode, node.DeviceDefinition.ProductType);

            // Ports are matched by the connector family text "FC". With four FC connectors, two of
            // them with an edge, plus one Ethernet connector, MaxPorts is 4 and ConfiguredPorts is
            // 2.
            int iMaxPorts = 0;
            foreach (Connector connector in node.Connectors)
            {
                if (connector.Family.ToString().Equals("FC"))
                    iMaxPorts++;
            }

            AddTextNode(xmlnode, NodeNames.MaxPorts, iMaxPorts.ToString());
            // MinPorts is always written as 0.
            AddTextNode(xmlnode, NodeNames.MinPorts, "0");

            int iConnected = 0;
            foreach (Connector connector in node.Connectors)
            {
                if (connector.Edge != null && connector.Family.ToString().Equals("FC"))
                    iConnected++;
            }
            AddTextNode(xmlnode, NodeNames.ConfiguredPorts, iConnected.ToString());

            return xmlnode;
        }
    }
}
