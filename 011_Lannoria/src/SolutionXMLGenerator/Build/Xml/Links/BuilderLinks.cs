/*
 * Appends one Connection element per edge of a compound node to the given XML node, then returns
 * that same node. Each connection carries the edge name, the type of its first connector only,
 * PreExisting written as False, and an empty part number and length.
 */
using System;
using System.Xml;
using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;
using Lannoria.Network;
using Lannoria.Network.Edge;
using Lannoria.Network.Node;
using Lannoria.Product.Definition;


namespace Lannoria.SolutionXMLGenerator.Build.Xml.Links
{
	/// <summary>
	/// Summary description for BuilderLinks.
	/// </summary>
	public class BuilderLinks : BuilderBase
	{
		private XmlNode node;
		private CompoundConnectedNode networkNode;

		public BuilderLinks(XmlNode node,CompoundConnectedNode networkNode)
		{
			this.node = node;
			this.networkNode = networkNode;
		}

		internal XmlNode buildXml()
		{
			XmlNode node1;
			foreach (Edge edge  in networkNode.Edges)
			{
				node1 = AddElementNode(node,NodeNames.Connection);
				AddAttribute(node1,NodeNames.Name,edge.Name);
				AddAttribute(node1,NodeNames.Type,edge.ConnectorOne.Type.ToString());
				AddAttribute(node1,NodeNames.PreExisting,false.ToString());
				AddAttribute(node1,NodeNames.PartNo,string.Empty);
				AddAttribute(node1,NodeNames.Length,string.Empty);

				// Source and BoundTo, which hold the GUIDs of the nodes at each end, are written
				// only when both connectors have such a node. Otherwise the connection is written
				// without endpoints.
				if(edge.ConnectorOne.NodeAtEdgeLevel!=null && edge.ConnectorTwo.NodeAtEdgeLevel!=null) 
				{
					XmlNode tmp = AddTextNode(node1,NodeNames.Source,string.Empty);
					AddAttribute(tmp,NodeNames.NodeID,edge.ConnectorOne.NodeAtEdgeLevel.GUID.ToString());
					AddAttribute(tmp,NodeNames.PortID,string.Empty);
	
					tmp = AddTextNode(node1,NodeNames.BoundTo,string.Empty);
					AddAttribute(tmp,NodeNames.NodeID,edge.ConnectorTwo.NodeAtEdgeLevel.GUID.ToString());
					AddAttribute(tmp,NodeNames.PortID,string.Empty);
				}
			}//endof foreach block

			return node;
		}// end of buildxml

	}
}
