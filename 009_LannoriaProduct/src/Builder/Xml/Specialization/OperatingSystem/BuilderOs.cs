/*
 * Reads an OS definition from XML. buildObject copies simple subnode values into the OS and
 * mirrors name, display name, description and manufacturer onto its ProductType. It then fills the
 * cluster support entries and the topology list from their container nodes before passing on to
 * the base builders. The private helpers walk child nodes and append to the OS lists, so running
 * buildObject twice on the same OS adds the entries again.
 */
using System;
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Builder.Xml.Specialization.OperatingSystem
{
	internal class BuilderOS:BuilderOperatingSystem
	{
		private XmlNode nodeOS;
		private Lannoria.Product.Definition.OperatingSystem.OS os;

		internal BuilderOS(XmlNode nodeOS,Lannoria.Product.Definition.OperatingSystem.OS oS):base(nodeOS,oS)
		{
			this.nodeOS				 					=	nodeOS;
			this.os									    =	oS;
		}

        #region IBuilderGeneric Members

        public override object buildObject()
        {	
            // With a null node or OS, the method returns null without touching anything or
            // reaching the base builders.
            if (this.nodeOS == null || this.os == null)
                return null;

            // Get elements of node
            os.Name = Definitions.GetSubNodeValue(nodeOS, XmlDefinition.SUPPORT_NAME_NODE);
            // Each ProductType copy is taken right after its OS field is set, so the order within
            // each pair must be kept.
            os.ProductType.Name = os.Name;
            os.DisplayName = Definitions.GetSubNodeValue(nodeOS, XmlDefinition.DISPLAYNAME_NODE);
            os.ProductType.DisplayName = os.DisplayName;
            os.Family = Definitions.GetSubNodeValue(nodeOS, XmlDefinition.FAMILY_NODE);
            //note that these four currently apply to the product type for this OS
            os.Description = Definitions.GetSubNodeValue(nodeOS, XmlDefinition.DESCRIPTION_NODE);
            os.ProductType.Description = os.Description;
            os.Version = Definitions.GetSubNodeValue(nodeOS, XmlDefinition.VERSION_NODE);
            os.ServicePack = Definitions.GetSubNodeValue(nodeOS, XmlDefinition.SERVICE_PACK_NODE);
            os.Manufacturer = Definitions.GetSubNodeValue(nodeOS, XmlDefinition.MANUFACTURER_NODE);
            os.ProductType.Manufacturer = os.Manufacturer;
            os.HighAvailability = Definitions.ToBoolean(Definitions.GetSubNodeValue(nodeOS, XmlDefinition.HIGHAVAILABILITY_NODE));

            // build cluster supprt

            XmlNode nodeClusterSupport = nodeOS.SelectSingleNode(XmlDefinition.CLUSTER_SUPPORT_NODE);
            if (nodeClusterSupport != null)
            {
                // Each child of the cluster support node becomes one OS._Cluster in
                // arrClusterSupport.
                this.GetAllClusterSupportInfo(nodeClusterSupport, os);
            }
            os.MediaPartitionSupport = Definitions.ToBoolean(Definitions.GetSubNodeValue(nodeOS, XmlDefinition.MEDIA_PARTITITON_SUPP_NODE));
            XmlNode nodeOSTopologies = nodeOS.SelectSingleNode(XmlDefinition.TOPOLOGY_NODE);
            if (nodeOSTopologies != null)
            {
                this.GetTopologyInfo(nodeOSTopologies, os);
            }
            return base.buildObject();
        }
        /// <summary>
        /// Appends the value of every child of the topology node to arrTopology, skipping values
        /// equal to String.Empty, and always returns true. For example, children with texts A,
        /// empty and B add two entries.
        /// </summary>
        private Boolean GetTopologyInfo(XmlNode topologyNode, OS os)
        {
            Boolean bResult = true;

            if (topologyNode != null && topologyNode.HasChildNodes)
            {
                int topologyNum = topologyNode.ChildNodes.Count;
                for (int i = 0; i < topologyNum; i++)
                {
                    XmlNode current_node = topologyNode.ChildNodes[i];
                    //Extract each topology
                    String topology = Definitions.getNodeValue(current_node);
                    if (topology != String.Empty)
                        os.arrTopology.Add(topology);
                }
            }
            return bResult;

        }
        /// <summary>
        /// Builds one OS._Cluster per child node and adds it when GetClusterInformation reports
        /// success. The value returned is the result for the last child, or true when there are no
        /// children.
        /// </summary>
        private bool GetAllClusterSupportInfo(XmlNode nodeClusterSupport, OS os)
        {
            bool bResult = true;
            if (nodeClusterSupport != null && nodeClusterSupport.HasChildNodes)
            {
                int clusterNum = nodeClusterSupport.ChildNodes.Count;
                for (int i = 0; i < clusterNum; i++)
                {
                    XmlNode current_node = nodeClusterSupport.ChildNodes[i];
                    OS._Cluster cluster = new OS._Cluster();
                    bResult = this.GetClusterInformation(current_node, cluster);
                    if (bResult)
                    {
                        os.arrClusterSupport.Add(cluster);
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Reads the TOPOLOGY_NODE and MAX_CLUSTER_SIZE_NODE subnodes of one cluster child into the
        /// given cluster. The size is converted with Definitions.ToUInt, and the method reports
        /// true.
        /// </summary>
        private bool GetClusterInformation(XmlNode clusterNode, OS._Cluster cluster)
        {
            bool bResult = true;
            cluster.Topology = Definitions.GetSubNodeValue(clusterNode, XmlDefinition.TOPOLOGY_NODE);
            cluster.MaxClusterSize = Definitions.ToUInt(Definitions.GetSubNodeValue(clusterNode, XmlDefinition.MAX_CLUSTER_SIZE_NODE));
            return bResult;
        }

        public override XmlNode buildXml()
        {
            return base.buildXml();
        }

		#endregion
	}
}
