/*
 * Writes one Device element per server computer under the given XML node and fills it with
 * software, operating system, cluster, disk controller, HBA, tape, volume, price and connector
 * children. buildXml first scans the computers for the first job attached to any ISV node and
 * stores its environment type in a field. It then loops over the computers a second time to write
 * them. CreateSoftwareNodes reads that field, so the scan has to finish before any software nodes
 * are written. The helper methods append to the element passed to them and return nothing.
 */
using System;
using System.Linq;
using System.Xml;

using Lannoria.Collection;
using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Collection;
using Lannoria.Network.Collection.Composite;
using Lannoria.Network.Connector;
using Lannoria.Product.Manager;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Definition.Storage;

using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.Nodes
{
    public class BuilderComputers : BuilderNode
    {
        private XmlNode xmlnode;
        private NodeMap computerMap;
        /// <summary>
        /// Set by the scan in buildXml. If no computer has an ISV node with a job, the field keeps
        /// its default enum value, which CreateSoftwareNodes then compares against SAN.
        /// </summary>
        private EnumEnvironmentType enumEnvironmentType;

        public BuilderComputers(XmlNode xmlnode, NodeMap computerMap)
        {
            this.xmlnode = xmlnode;
            this.computerMap = computerMap;
        }

        /// <summary>
        /// Returns null when there is no computer map. Otherwise it returns the same node passed to
        /// the constructor, with the Device children appended.
        /// </summary>
        internal XmlNode buildXml()
        {
            if (computerMap == null)
                return null;

            // Only the first job found matters, because the three breaks leave all loops as soon
            // as one job is read. For example, with computer A (no ISV) and computer B (an ISV
            // with a SAN job, then a LAN job), the type becomes SAN.
            bool found = false;
            foreach (ComputerNode computerNode in computerMap)
            {
                foreach (ISVNode isvNode in computerNode.ISV)
                {
                    foreach (Job job in isvNode.Jobs)
                    {
                        enumEnvironmentType = job.EnumEnvironmentType;

                        found = true;
                        break;
                    }
                    if (found)
                        break;
                }
                if (found)
                    break;
            }

            foreach (ComputerNode computerNode in computerMap)
            {
                XmlNode nodeDevice = AddElementNode(xmlnode, NodeNames.Device);
                // The device class is the product display name, or empty when the computer has no
                // device definition.
                string sXMLDeviceClass = string.Empty;
                if (computerNode.DeviceDefinition != null)
                    sXMLDeviceClass = computerNode.DeviceDefinition.ProductType.DisplayName;
                string sPreExist = PreExistDevice(computerNode).ToString();
                buildXml(nodeDevice, computerNode.Name, sXMLDeviceClass, computerNode.GUID.ToString(), sPreExist);

                // The Type attribute carries the runtime class name of the device definition, not
                // the product name, and is empty without a definition.
                string sDeviceType = string.Empty;
                if (computerNode.DeviceDefinition != null)
                    sDeviceType = computerNode.DeviceDefinition.GetType().Name;
                AddAttribute(nodeDevice, NodeNames.Type, sDeviceType);

                // Child order inside each Device follows the call order here: software, OS,
                // cluster support, disk controller, HBAs, tapes, volumes, price, connector IDs,
                // then a closing cluster support element.
                CreateSoftwareNodes(nodeDevice, computerNode);

                CreateOSNode(nodeDevice, computerNode);

                // ClusterSupport is written with empty text and an empty Support attribute.
                XmlNode nodeTemp = AddTextNode(nodeDevice, NodeNames.ClusterSupport, string.Empty);
                AddAttribute(nodeTemp, NodeNames.Support, string.Empty);

                nodeTemp = AddElementNode(nodeDevice, NodeNames.DiskController);

                // The disk controller name is read straight from the motherboard's storage
                // controller, so every computer is expected to have both.
                string sComputerConfigDiskController = computerNode.Motherboard.StorageController.Name;
                AddAttribute(nodeTemp, NodeNames.Name, sComputerConfigDiskController);

                CreateHBANodes(nodeDevice, computerNode.StorageControllerCards);

                CreateTapesNodes(nodeDevice, computerNode.TapeDriveInternal);

                // The volumes of each internal hard disk are written directly into the Device
                // element, not under a per-disk element.
                foreach (HardDiskNode hardDiskNode in computerNode.HardDiskInternal)
                {
                    BuilderVolumes volumesCollector = new BuilderVolumes(nodeDevice, hardDiskNode.Volumes);
                    volumesCollector.buildXml();
                }

                if (computerNode.DeviceDefinition != null)
                    CreatePriceNode(nodeDevice, computerNode.DeviceDefinition.ProductType);

                CreateConnectorIDNodes(nodeDevice, computerNode.Connectors);

                // A second, empty ClusterSupport element is appended at the end of each Device.
                nodeTemp = AddTextNode(nodeDevice, NodeNames.ClusterSupport, string.Empty);
            }

            return xmlnode;
        }

        /// <summary>
        /// Writes one Tape element per internal tape drive, with an empty Version attribute and the
        /// drive's connector IDs. Nothing is written when the parent or the map is null.
        /// </summary>
        private void CreateTapesNodes(XmlNode parenNode, TapeDriveNodeMap tapeDriveInternalMap)
        {
            if (parenNode == null)
                return;

            if (tapeDriveInternalMap == null)
                return;

            foreach (TapeDriveNode tapeNode in tapeDriveInternalMap)
            {
                XmlNode nodeTemp = AddElementNode(parenNode, NodeNames.Tape);
                string sXMLDeviceClass = string.Empty;
                if (tapeNode.DeviceDefinition != null)
                    sXMLDeviceClass = tapeNode.DeviceDefinition.ProductType.DisplayName;
                string sPreExist = PreExistDevice(tapeNode).ToString();
                buildXml(nodeTemp, tapeNode.Name, sXMLDeviceClass, tapeNode.GUID.ToString(), sPreExist);

                AddAttribute(nodeTemp, NodeNames.Version, string.Empty);

                CreateConnectorIDNodes(nodeTemp, tapeNode.Connectors);
            }
        }

        /// <summary>
        /// Writes one OS element per OS node on the computer; nothing is written when the parent or
        /// the computer is null.
        /// </summary>
        private void CreateOSNode(XmlNode parenNode, ComputerNode computerNode)
        {
            if (parenNode == null)
                return;

            if (computerNode == null)
                return;

            foreach (OSNode osNode in computerNode.OS)
            {
                XmlNode nodeTemp = AddElementNode(parenNode, NodeNames.OS);
                string sXMLDeviceClass = string.Empty;
                if (osNode.DeviceDefinition != null)
                    sXMLDeviceClass = osNode.DeviceDefinition.ProductType.DisplayName;
                // Name is the product display name, but the version lookup below keys the OS
                // manager by the node's own Name, so the two values can differ.
                AddAttribute(nodeTemp, NodeNames.Name, sXMLDeviceClass);

                // When the lookup result is null, an empty Version attribute is written rather
                // than leaving the attribute out.
                OS os = (OS)ManagerDevice.Instance().ManagerOperatingSystem.ManagerOS[osNode.Name];
                if (os != null)
                    AddAttribute(nodeTemp, NodeNames.Version, os.Version);
                else
                    AddAttribute(nodeTemp, NodeNames.Version, string.Empty);
            }
        }

        private void CreateSoftwareNodes(XmlNode parenNode, ComputerNode computerNode)
        {
            if (parenNode == null)
                return;

            if (computerNode == null)
                return;

            // Every ISV node becomes a Software element with an empty Version, typed BackupServer.
            foreach (ISVNode isvNode in computerNode.ISV)
            {
                XmlNode nodeTemp = AddElementNode(parenNode, NodeNames.Software);
                AddAttribute(nodeTemp, NodeNames.Name, isvNode.Name);
                AddAttribute(nodeTemp, NodeNames.Version, string.Empty);
                AddTextNode(nodeTemp, NodeNames.Type, ServerType.BackupServer.ToString());
            }

            // A computer without ISV nodes still gets one Software element with an empty name. It
            // is typed as a SAN client when the environment type found in buildXml is SAN, and as
            // a LAN client in every other case, including when no job was found.
            if (computerNode.ISV.Count <= 0)
            {
                XmlNode nodeTemp = AddElementNode(parenNode, NodeNames.Software);
                AddAttribute(nodeTemp, NodeNames.Name, string.Empty);
                AddAttribute(nodeTemp, NodeNames.Version, string.Empty);

                if (enumEnvironmentType == EnumEnvironmentType.SAN)
                    AddTextNode(nodeTemp, NodeNames.Type, ServerType.SANClient.ToString());
                else
                    AddTextNode(nodeTemp, NodeNames.Type, ServerType.LanClient.ToString());
            }
        }
    }
}
