/*
 * Reads every connector-ID element under a parent node and copies its ID and port attributes into
 * a fresh ConnectorID. It stores each one in the caller's ConnectorIDMap under that ID and returns
 * the same map, or null when either input is missing.
 */
using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;
using Lannoria.SolutionFeeder.Builder.Xml.Specialization;
using System.Xml;

namespace Lannoria.SolutionFeeder.Builder.Xml.Composite.Nodes
{
	/// <summary>
	/// Summary description for BuilderCompositeConnectorID.
	/// </summary>
	public class BuilderCompositeConnectorID
	{
		public BuilderCompositeConnectorID(XmlNode parentNode,ConnectorIDMap connectorIDMap)
		{
			this.parentNode = parentNode;
			this.connectorIDMap = connectorIDMap;
		}

		// member fields

		private XmlNode parentNode;
		private ConnectorIDMap connectorIDMap;

		public Lannoria.SolutionFeeder.Collection.ConnectorIDMap buildObject()
		{
			if(this.parentNode == null)
				return null;
			if(this.connectorIDMap == null)
				return null;
			// The XPath is evaluated relative to parentNode. No matches leaves the map unchanged,
			// and the map is still returned.
			XmlNodeList nodeList = parentNode.SelectNodes(XmlDefinition.CONNECTORID_NODE);
			if (nodeList.Count > 0)
			{
				for(int i=0;i<nodeList.Count;i++)
				{	
					XmlNode connectorID = nodeList.Item(i);
					ConnectorID conID = new ConnectorID();
					if (conID != null)
					{
						conID.ID = Definitions.getAttributeValue(connectorID,XmlDefinition.ID_ATTRIBUTE);
						conID.Port = Definitions.getAttributeValue(connectorID,XmlDefinition.PORT_ATTRIBUTE);
						// The key is the ID attribute exactly as read, so two elements with the
						// same ID target the same key in ConnectorIDMap.
						connectorIDMap.Add(conID.ID,conID);
					}				
				}
			}
			return connectorIDMap;
		}
	}
}
