/*
 * Builds the three top-level sections of the solution XML under the given node, in a fixed order:
 * Computer, Storage, then Network. The server-node map taken from the topology goes to
 * BuilderComputers, while BuilderStorages and BuilderNetwork each receive the topology itself.
 * Returns null when no node was supplied, otherwise the node passed in.
 */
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
    public class BuilderNodes : BuilderBase
    {
        private XmlNode xmlnode;
        private Node nodes;

        public BuilderNodes(XmlNode xmlnode, Node nodes)
        {
            this.xmlnode = xmlnode;
            this.nodes = nodes;
        }

        internal XmlNode buildXml()
        {
            if (nodes == null)
                return null;

            XmlNode nodeComputer = AddElementNode(xmlnode, NodeNames.Computer);
            // Each builder appends to the element it was given, so their return values are not
            // used here.
            NodeMap nodeSubType = GetNodes(EnumNetworkNodeNames.ServerNode, topology);
            BuilderComputers builderComputer = new BuilderComputers(nodeComputer, nodeSubType);
            builderComputer.buildXml();

            XmlNode nodeStorage = AddElementNode(xmlnode, NodeNames.Storage);
            BuilderStorages builderStorage = new BuilderStorages(nodeStorage, topology);
            builderStorage.buildXml();

            XmlNode nodeNetwork = AddElementNode(xmlnode, NodeNames.Network);
            BuilderNetwork builderNetwork = new BuilderNetwork(nodeNetwork, topology);
            builderNetwork.buildXml();

            return xmlnode;
        }

    }
}
