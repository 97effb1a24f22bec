/*
 * Fills a solution element in an XML document from a network model. It stamps the schema,
 * environment and version attributes, then appends Info, Nodes, Links and Schedules children in
 * that order, and each child is filled by its own builder. The constructor writes the network and
 * equipment models into static fields of BuilderBase. Those fields are therefore shared by all
 * builders, and constructing another BuilderSolution replaces them for every builder.
 */
using System.Xml;

using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;
using Lannoria.SolutionXMLGenerator.Definition;
using Lannoria.SolutionXMLGenerator.Build.Xml.Nodes;
using Lannoria.SolutionXMLGenerator.Build.Xml.Schedules;
using Lannoria.SolutionXMLGenerator.Build.Xml.Links;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Collection;

namespace Lannoria.SolutionXMLGenerator.Build.Xml
{
	/// <summary>
	/// Summary description for BuilderSolution.
	/// </summary>
	public class BuilderSolution :  BuilderBase
	{

		#region Instance Variables
		private XmlNode node;
	
		#endregion
		#region Constructor
		public BuilderSolution(XmlDocument xmldoc, XmlNode node, Lannoria.Network.Network network, Lannoria.Network.Network equipment)
		{
			document = xmldoc;
			// This is a direct cast, so a root node that is not a TopologyNode throws here, while
			// a null root leaves topology null and makes buildXml return null.
			topology = (TopologyNode)network.Node;
			BuilderBase.network = network;
			BuilderBase.equipment = equipment;
			this.node = node;
		}
		#endregion
		#region Methods
		#region  Internal Methods

		/// <summary>
		/// Returns the same element that was passed to the constructor after filling it. When
		/// topology or the shared network is missing, it returns null before writing anything.
		/// </summary>
		internal XmlNode buildXml()
		{

			if (null == topology)
			{
				return null;
			}

			if (null == network)
			{
				return null;
			}
			

			AddAttribute(node,NodeNames.SchemaVersion, XmlDefinition.SCHEMA_VERSION);
			
			// The name of the environment enum value becomes the text of the LannoriaType
			// attribute.
			string strAttribute = network.TopologyEnvironment.ToString();
			AddAttribute(node, NodeNames.LannoriaType, strAttribute);
			
			// LannoriaVersion is always written, as an empty attribute.
			strAttribute = string.Empty;
			AddAttribute(node, NodeNames.LannoriaVersion, strAttribute);
			
			XmlNode infoTagNode;
			infoTagNode = AddElementNode(node, NodeNames.Info);
			BuilderSolutionInfo info = new BuilderSolutionInfo(infoTagNode, network);
			info.buildXml();

			XmlNode nodeListTagNode = AddElementNode(node, SolutionXMLGenerator.Build.Xml.CommonType.BuilderBase.NodeNames.Nodes);
			BuilderNodes nodeBuilder = new BuilderNodes(nodeListTagNode, topology); 
			nodeBuilder.buildXml();

			XmlNode linkListTagNode = AddElementNode(node, SolutionXMLGenerator.Build.Xml.CommonType.BuilderBase.NodeNames.Links);
			BuilderLinks linksBuilder = new BuilderLinks(linkListTagNode, topology);
			linksBuilder.buildXml();


			XmlNode schedulesTagNode;

			schedulesTagNode = AddElementNode(node, SolutionXMLGenerator.Build.Xml.CommonType.BuilderBase.NodeNames.Schedules);


			
			//backup job
			TopologyNode resourceNode = topology;

			NodeMap nodeMap;
			BuilderSchedules backupBuilder;
			foreach (Node nodeIn in resourceNode.Devices)
			{  
				if (nodeIn is ComputerNode)
				{
					nodeMap = GetNodes(EnumNetworkNodeNames.ISVNode, nodeIn);
					backupBuilder = new BuilderSchedules(schedulesTagNode, nodeMap);
					backupBuilder.buildXml();
				}
				
			}

			return node;
		}
		#endregion




		#endregion
	}
}
