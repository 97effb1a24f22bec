using Lannoria.SolutionFeeder.Definition.Nodes;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Computer;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Storage;
using Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes.Network;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes
{
	/// <summary>
	/// This is a container class and will only contain composite builder
	/// for the various compite types under the Nodes definition
	/// </summary>
	public class BuilderCompositeNodesInfo
	{
		// constructors and member field defintions

		public BuilderCompositeNodesInfo(XmlNode nodesNode,NodesInfo nodesInfo)
		{
			this.nodesNode = nodesNode;
			this.nodesInfo = nodesInfo;
		}

		private XmlNode nodesNode;
		private NodesInfo nodesInfo;

		/// <summary>
		/// Fills the three sections of nodesInfo in place; each section is optional and only the
		/// first matching child is used.
		/// </summary>
		public NodesInfo buildObject()
		{
			// Validate parameter
			if (this.nodesInfo == null)
				return null;
			if (this.nodesNode == null)
				return null;
			// These are the sub nodes to the Nodes node
			XmlNode childNode;
			//Computer
			//----------------------------------------
			childNode = nodesNode.SelectSingleNode(XmlDefinition.COMPUTER_NODE);
			if (childNode != null)
			{
				// An unknown computer software type or network device type throws from the nested
				// builders, so this method can stop after a section is partly built.
				BuilderCompsiteComputer builderCompositeComputer = new BuilderCompsiteComputer(childNode,nodesInfo.computer);
				if (builderCompositeComputer != null)
					builderCompositeComputer.buildObject();
			}

			// Storage
			//------------------------------------------
			childNode = nodesNode.SelectSingleNode(XmlDefinition.STORAGE_NODE);
			if (childNode != null)
			{
				BuilderCompsiteStorage builderCompositeStorage = new BuilderCompsiteStorage(childNode,nodesInfo.storage);
				if (builderCompositeStorage != null)
					builderCompositeStorage.buildObject();
			}

			// Network
			//------------------------------------------
			childNode = nodesNode.SelectSingleNode(XmlDefinition.NETWORK_NODE);
			if (childNode != null)
			{
				BuilderCompsiteNetwork builderCompositeNetwork = new BuilderCompsiteNetwork(childNode,nodesInfo.network);
				if (builderCompositeNetwork != null)
					builderCompositeNetwork.buildObject();
			}
			return nodesInfo;
		}
	}
}
