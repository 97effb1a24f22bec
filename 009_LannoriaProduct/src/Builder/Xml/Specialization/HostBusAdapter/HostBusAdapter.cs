/*
 * Loads host bus adapter (HBA) descriptions from the product XML and holds an NUnit fixture that
 * runs the builder. BuilderHBA.buildObject reads the HBA's type, system-board connector, external
 * connectors, model, performance and node model into an HBA object, then passes control to the
 * shared BuilderDevice build through an abstract pass-through base.
 */
using System.Xml;
using Lannoria.Common.XmlUtils;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.HostBusAdapter;
using NUnit.Framework;
using Lannoria.Common.Configuration;

namespace Lannoria.Product.Builder.Xml.Specialization.HostBusAdapter
{
	namespace UTest
	{
		[TestFixture]
		public class T_BuilderHBA
		{
			public T_BuilderHBA()
			{
			}
			/// <summary>
			/// Builds an HBA for each HBA element under /Root/Products/HostBusAdapter, then runs
			/// the builder on the XYZ node. The test has no assertions, so it fails only if
			/// something throws.
			/// </summary>
			[Test]
			public void buildObjectT()
			{
				System.Xml.XmlDocument			xmlDoc			= new XmlDocument();
				xmlDoc.Load(Lannoria.Common.Configuration.ConfigManager.Instance().ProductXML.FullName);
				System.Xml.XmlNode hbaNode						= xmlDoc.SelectSingleNode("/Root/Products/HostBusAdapter");
				if(hbaNode == null)
					return;
				
				if(hbaNode.HasChildNodes)
				{
					System.Xml.XmlNodeList hbaNodeList			= hbaNode.SelectNodes ("HBA");
					int hbaNodeCount							= hbaNodeList.Count;
					for(int index = 0; index < hbaNodeCount; index++)
					{
						HBA										hba								= new HBA();
						System.Xml.XmlNode hbaXmlNode					= hbaNodeList.Item (index);
						BuilderHBA								hbaBuilder						= new BuilderHBA(hbaXmlNode, hba);
						hbaBuilder.buildObject();
					}
				}

				HBA												hba1							= new HBA();
				// A missing XYZ node gives a null node, and BuilderHBA.buildObject returns null
				// before reading anything.
				System.Xml.XmlNode hbaXmlNode1					= xmlDoc.SelectSingleNode("/Root/Products/XYZ");
				BuilderHBA										hbaBuilder1						= new BuilderHBA(hbaXmlNode1, hba1);
				hbaBuilder1.buildObject();
			}
		}
	}
	
	/// <summary>
	/// Adds nothing of its own: both build methods forward to BuilderDevice.
	/// </summary>
	internal abstract class BuilderHostBusAdapter : BuilderDevice
	{
		private System.Xml.XmlNode nodeHostBusAdapter;
		private Lannoria.Product.Definition.HostBusAdapter.HostBusAdapterDevice hostBusAdapterDevice;

		internal BuilderHostBusAdapter(System.Xml.XmlNode nodeHostBusAdapter , Lannoria.Product.Definition.HostBusAdapter.HostBusAdapterDevice hostBusAdapterDevice): base(nodeHostBusAdapter , hostBusAdapterDevice)
		{
			this.nodeHostBusAdapter = nodeHostBusAdapter;
			this.hostBusAdapterDevice = hostBusAdapterDevice;
		}
		public override object buildObject()
		{
			return base.buildObject();
		}

		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml();
			
		}

	}

	internal	class BuilderHBA : BuilderHostBusAdapter
	{
		private System.Xml.XmlNode	nodeHBA;
		private HBA					hba;
		internal BuilderHBA(System.Xml.XmlNode nodeHBA , HBA hBA): base(nodeHBA , hBA)
		{
			this.nodeHBA	= nodeHBA;
			hba				= hBA;
		}

		public override object buildObject()
		{
			// The build stops with null when either the node or the target HBA is missing.
			if(nodeHBA == null || hba == null)
				return null;


			/////// HBA Built in
			hba.HbaType				=	Definitions.getAttributeValue(nodeHBA  , XmlDefinition.TYPE);
			// The flag it returns is ignored. Connectors are read after the type attribute and
			// before model and performance.
			GetHBATypeInfo(nodeHBA , hba);
			/////// Model
			System.Xml.XmlNode modelNode		= nodeHBA.SelectSingleNode (XmlDefinition.MODEL_NODE);
			if(modelNode != null)
				GetModelNodeInfo(modelNode , hba.Model);
			/////// Performance
			System.Xml.XmlNode nodePerformance	= nodeHBA.SelectSingleNode (XmlDefinition.PERFORMANCE_NODE);
			if(nodePerformance != null)
				GetPerformanceInfo(nodePerformance , hba.Performance);
			///// Node Model
			hba.NodeModel						=Definitions.GetSubNodeValue(nodeHBA , XmlDefinition.NODEMODEL_NODE);

			return base.buildObject();
		}
		/// <summary>
		/// The system-board connector is filled in place when present. Each external connector
		/// element becomes a new ConnectionType, appended to ExternalConnectors in document order.
		/// </summary>
		public bool GetHBATypeInfo(System.Xml.XmlNode nodeHBA , HBA hbaType)
		{
			bool result			= true;
			System.Xml.XmlNode nodeProductinfo			= nodeHBA.SelectSingleNode(XmlDefinition.PRODUCTINFO_NODE);
			System.Xml.XmlNode nodeSBConnector		= nodeHBA.SelectSingleNode (XmlDefinition.SYSTEMBOARD_CONN_NODE);
			
			/// SystemBoardConnector
			if(nodeSBConnector != null)
				GetConnectionType(nodeSBConnector , hbaType.MotherbaordConnector);
			/// ExternalConnectors
			if(nodeHBA.HasChildNodes)
			{
				System.Xml.XmlNodeList nodelist					= nodeHBA.SelectNodes (XmlDefinition.EXTERNAL_CONN_NODE);
				if(nodelist.Count > 0)
				{
					for(int index = 0; index < nodelist.Count; index ++)
					{
						System.Xml.XmlNode nodeExternal				= nodelist.Item(index);
						Lannoria.Product.Definition.ConnectionType newExternalConnector = new ConnectionType();
						GetConnectionType(nodeExternal , newExternalConnector);
						hbaType.ExternalConnectors.Add(newExternalConnector);
					}
				}
			}
			return result;
		}

		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml();
		}

	}
}
