/*
 * Helpers that write device entries for the solution XML. They cover a common attribute set (name,
 * model, node ID, pre-existing flag), connector entries, a price total, and HBA elements built
 * from storage controller cards. CreateHBANodes combines the other helpers, and through
 * PreExistDevice it needs BuilderBase's static network and equipment fields to be set first.
 */
using System;
using System.Xml;
using System.Collections.Specialized;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.SolutionXMLGenerator.Build.Xml.CommonType;
using Lannoria.Network.Edge;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Product.Definition;

namespace Lannoria.SolutionXMLGenerator.Build.Xml.Nodes
{
	/// <summary>
	/// Summary description for BuilderNode.
	/// </summary>
	public class BuilderNode: BuilderBase
	{
		public BuilderNode()
		{}

		internal XmlNode buildXml(XmlNode xmlnode, string name, string Model, string NodeID, string PreExisting)
		{
			AddAttribute(xmlnode,NodeNames.Name,name);
			AddAttribute(xmlnode,NodeNames.Model,Model);
			AddAttribute(xmlnode,NodeNames.NodeID,NodeID);
			AddAttribute(xmlnode,NodeNames.PreExisting,PreExisting);
			return xmlnode;
		}

		internal void CreateConnectorIDNodes(XmlNode parentNode, StringCollection connectorIDList)
		{
			// Writes one ConnectorID per string, with the string as ID and an empty Port.
			int Count=connectorIDList.Count;
			for(int item=0; item<Count; item++)
			{
				XmlNode node = AddElementNode(parentNode, NodeNames.ConnectorID);
				AddAttribute(node, NodeNames.ID, connectorIDList[item]);
				AddAttribute(node, NodeNames.Port, string.Empty);
			}		
		}

		internal void CreateConnectorIDNodes(XmlNode parentNode, Connector[] Connectors)
		{
			XmlNode node;
			// This overload writes one entry per connector with an empty ID and Port, so only the
			// number of connectors shows in the output.
			foreach(Connector connector in Connectors)
			{
				node = AddElementNode(parentNode, NodeNames.ConnectorID);
				AddAttribute(node, NodeNames.ID, string.Empty);
				AddAttribute(node, NodeNames.Port, string.Empty);
			}		
		}

		internal void CreatePriceNode(XmlNode parentNode, ProductType productType)
		{
			// Nothing is written when either argument is null, not even an empty Price element.
			if(productType==null)
				return;
			if(parentNode==null)
				return;

			XmlNode node = AddElementNode(parentNode, NodeNames.Price);
			float price = 0;
			string message = string.Empty;
			// Only part numbers with MergerPartNumberInfo contribute. For example, prices 10 and
			// 20 plus one part without merger info give a Value of 30. With no contributing parts
			// the Value is 0, and the currency is always $.
			foreach (PartNumber  partNO in productType.arrPartNumber)
			{
				if(partNO.MergerPartNumberInfo==null)
					continue;
				
				if(partNO.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value!=null)
					message = partNO.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Value;
				else
					message = string.Empty;
				price = price+partNO.MergerPartNumberInfo.PreMergerSolvorixPartNumber.Price; 
			}
			AddAttribute(node, NodeNames.Value, price.ToString());
			AddAttribute(node, NodeNames.currency, "$");
		}
		
		internal void CreateHBANodes(XmlNode parentNode, StorageControllerCardMap hbaMap)
		{
			XmlNode childNode;
			string preExistingCheck;
			string model;
			string productName;

			foreach (StorageControllerCard hbaNode in hbaMap)
			{
				childNode = AddElementNode(parentNode, NodeNames.HBA);
				preExistingCheck = PreExistDevice(hbaNode).ToString();
				model=string.Empty;
				productName=string.Empty;
				if(hbaNode.DeviceDefinition != null)
				{
					model = hbaNode.DeviceDefinition.ProductType.DisplayName;
					productName = hbaNode.DeviceDefinition.ProductType.Name;
				}

				// Arguments follow buildXml's order, so DisplayName fills the Name attribute and
				// ProductType.Name fills Model. Both stay empty when the card has no
				// DeviceDefinition.
				buildXml(childNode, model, productName, hbaNode.GUID.ToString(), preExistingCheck);
				AddAttribute(childNode, NodeNames.Version, "1.0");
				AddAttribute(childNode, NodeNames.Bus, string.Empty);
				AddAttribute(childNode, NodeNames.Slot, string.Empty);
			
				CreateConnectorIDNodes(childNode,hbaNode.Connectors);

			}
		}
	}
}
