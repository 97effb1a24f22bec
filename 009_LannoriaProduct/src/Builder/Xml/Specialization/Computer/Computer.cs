/*
 * Loads computer product descriptions from the product XML into definition objects, and holds
 * NUnit fixtures that run those builders. BuilderComputer.buildObject first checks its node and
 * device, then fills the device's ComputerType from optional child sections (model, performance,
 * installed OS, power supply, system board, drives), then hands off to BuilderDevice.buildObject,
 * whose return value it passes back. Each section is read by its own private helper, and the
 * system-board and drive helpers go down further into buses, expansion slots, clocks and drive
 * locations. The concrete builders (blade, disk drive controller, NAS, server, workstation) may
 * set their own fields first and then call this shared path.
 */
using System;
using System.Xml;
using Lannoria.Common.XmlUtils;
using NUnit.Framework;
using Lannoria.Common.Configuration;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Product.Builder.Xml.Specialization.Computer
{
	namespace UTest
	{
		[TestFixture]
		public class T_BuilderServer
		{
			public T_BuilderServer()
			{
			}

			/// <summary>
			/// Loads the configured product XML, builds a Server from every Server element under
			/// /Root/Products/Computer, then runs one more builder on the /Root/Products/XYZ node.
			/// The test contains no assertions, so it passes unless something throws.
			/// </summary>
			[Test]
			public void buildObjectT()
			{
				System.Xml.XmlDocument			xmlDoc		= new XmlDocument();
				xmlDoc.Load(Lannoria.Common.Configuration.ConfigManager.Instance().ProductXML.FullName);
				System.Xml.XmlNode serverNode = xmlDoc.SelectSingleNode("/Root/Products/Computer");
				// If the Computer section is missing, the test ends here and passes without
				// building anything.
				if(serverNode == null)
					return;
				
				if(serverNode.HasChildNodes)
				{
					System.Xml.XmlNodeList serverNodeList	= serverNode.SelectNodes ("Server");
					int serverNodeListCount					= serverNodeList.Count;
					for(int index = 0; index < serverNodeListCount; index++)
					{
						Server								server						= new Server();
						System.Xml.XmlNode serverXmlNode								= serverNodeList.Item (index);
						BuilderServer						serverBuilder				= new BuilderServer(serverXmlNode, server);
						serverBuilder.buildObject();
					}
				}
				Server							server1						= new Server();
				// When no XYZ element exists, SelectSingleNode returns null, and
				// BuilderComputer.buildObject returns null before reading anything, so this call
				// exercises the null guard.
				System.Xml.XmlNode serverXmlNodeXYZ							= xmlDoc.SelectSingleNode("/Root/Products/XYZ");
				BuilderServer									serverBuilderXYZ			= new BuilderServer(serverXmlNodeXYZ, server1);
				serverBuilderXYZ.buildObject();
			}
		}
		[TestFixture]
		public class T_BuilderWorkstation
		{
			public T_BuilderWorkstation()
			{
			}

			/// <summary>
			/// Same steps as the server test, but applied to the Workstation elements under the
			/// same Computer section, followed by the same XYZ null-node call.
			/// </summary>
			[Test]
			public void buildObjectT()
			{
				System.Xml.XmlDocument			xmlDoc		= new XmlDocument();
				xmlDoc.Load(Lannoria.Common.Configuration.ConfigManager.Instance().ProductXML.FullName);
				System.Xml.XmlNode workstationNode = xmlDoc.SelectSingleNode("/Root/Products/Computer");
				if(workstationNode == null)
					return;
				
				if(workstationNode.HasChildNodes)
				{
					System.Xml.XmlNodeList workstationNodeList	= workstationNode.SelectNodes ("Workstation");
					int workstationNodeListCount					= workstationNodeList.Count;
					for(int index = 0; index < workstationNodeListCount; index++)
					{
						WorkStation								workstation						= new WorkStation();
						System.Xml.XmlNode workstationXmlNode								= workstationNodeList.Item (index);
						BuilderWorkstation						workstationBuilder				= new BuilderWorkstation(workstationXmlNode, workstation);
						workstationBuilder.buildObject();
					}
				}
				WorkStation							workstation1						= new WorkStation();
				// A missing XYZ node reaches the null guard in BuilderComputer.buildObject.
				System.Xml.XmlNode workstationXmlNodeXYZ							= xmlDoc.SelectSingleNode("/Root/Products/XYZ");
				BuilderWorkstation									workstationBuilderXYZ			= new BuilderWorkstation(workstationXmlNodeXYZ, workstation1);
				workstationBuilderXYZ.buildObject();
			}
		}
	}

	/// <summary>
	/// Shared builder for every computer-type device. It reads the XML sections that all computers
	/// have into the ComputerType of the given ComputerDevice. The helpers only add to collections
	/// and set fields on objects that already exist under that device; they create no top-level
	/// objects.
	/// </summary>
	internal abstract class BuilderComputer: BuilderDevice
	{
		/// <summary>
		/// Stored here so buildObject can check both for null and read the computer-specific
		/// sections before BuilderDevice processes the same node.
		/// </summary>
		private System.Xml.XmlNode nodeComputer;
		private Lannoria.Product.Definition.Computer.ComputerDevice computerDevice;

		internal BuilderComputer(System.Xml.XmlNode nodeComputer , Lannoria.Product.Definition.Computer.ComputerDevice computerDevice): base(nodeComputer , computerDevice)
		{
			this.nodeComputer = nodeComputer;
			this.computerDevice = computerDevice;
		}
		
		public override object buildObject()
		{
			// A null node or device stops the build, and nothing is written to the device.
			if( nodeComputer == null || computerDevice == null)
				return null;
			
			// The bool returned by buildComputerType is discarded. The caller receives only what
			// BuilderDevice.buildObject returns, and that happens after the computer sections are
			// filled.
			buildComputerType(nodeComputer , computerDevice.ComputerType);
			return base.buildObject();
		}
		/// <summary>
		/// Every section is optional, and a section is read only when its child element exists. The
		/// order matters only for the result flag: each section that is present reassigns result,
		/// so the returned value reflects the last section found. Example: if Performance yields
		/// false but Drives is present and yields true, the method returns true.
		/// </summary>
		public bool buildComputerType(System.Xml.XmlNode nodeComputerType, Lannoria.Product.Definition.Computer.ComputerDevice._ComputerType computerType)
		{
			// Stays true when none of the optional sections exist.
			bool result		= true;
			////// Model
			computerType.nodeModels = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (nodeComputerType , XmlDefinition.NODEMODEL_NODE);		

			///// Performance
			System.Xml.XmlNode nodePerformance = nodeComputerType.SelectSingleNode (XmlDefinition.PERFORMANCE_NODE);
			if(nodePerformance != null)
				result = GetPerformanceInfo(nodePerformance , computerType.Performance);
			///// Installed OS

            System.Xml.XmlNode InstalledOSNode = nodeComputerType.SelectSingleNode (XmlDefinition.INSTALLED_OS_NODE);
			if(InstalledOSNode != null)
				result = GetAllIntallInfo(InstalledOSNode , computerType);

			///// Power Supply
			System.Xml.XmlNode powerSupplyNode = nodeComputerType.SelectSingleNode (XmlDefinition.POWERSUPPLY_NODE);
			if(powerSupplyNode != null)
				result = GetCompPowerSupplyNodeInfo(powerSupplyNode , computerType.PowerSupply);

			/////System Board
			System.Xml.XmlNode SystemBoardNode = nodeComputerType.SelectSingleNode (XmlDefinition.SYSTEM_BOARD_NODE);
			if(SystemBoardNode != null)
				result = GetSystemBoardNodeInfo(SystemBoardNode , computerType.SystemBoard);

			/////Drives
			System.Xml.XmlNode DrivesNode = nodeComputerType.SelectSingleNode (XmlDefinition.DRIVES_NODE);
			if(DrivesNode != null)
				result = GetDrivesNodeInfo(DrivesNode , computerType.Drives);
				

			return result;
		}
		/// <summary>
		/// Fills the three drive groups from their optional children. Tape and optical use the same
		/// DriveLocation reader. As in buildComputerType, the returned flag comes from the last
		/// group present.
		/// </summary>
		private bool GetDrivesNodeInfo(XmlNode DrivesNode , Drives drives)
		{
			bool result  = true;
			///Tape
			System.Xml.XmlNode nodeTape = DrivesNode.SelectSingleNode (XmlDefinition.TAPE_NODE);
			if(nodeTape != null)
				result = GetDriveLocationInfo(nodeTape , drives.DriveLocationTape);
			
			///Optical
			System.Xml.XmlNode nodeOptical = DrivesNode.SelectSingleNode (XmlDefinition.OPTICAL_NODE);
			if(nodeOptical != null)
				result = GetDriveLocationInfo(nodeOptical , drives.DriveLocationOptical);

			///Hard DiskDrive
			System.Xml.XmlNode nodeHardDiskDrive = DrivesNode.SelectSingleNode (XmlDefinition.HARD_DISK_DRIVE_NODE);
			if(nodeHardDiskDrive != null)
				result = GetHardDiskDriveInfo(nodeHardDiskDrive , drives.HardDisk);
			
			return result;
		}
		/// <summary>
		/// MaximumDrives is looked up by attribute name. The SupportedDrive texts and the RAID
		/// entries nested under the RAID child are appended to the HardDisk lists, so running this
		/// twice on the same HardDisk duplicates those entries.
		/// </summary>
		private bool GetHardDiskDriveInfo(XmlNode xmlNode, HardDisk hardDisk)
		{
			bool result = true;
			
			hardDisk.MaximumDrives		=	Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(xmlNode , "MaximumDrives"));

			System.Xml.XmlNodeList supportedDriveNodeList = xmlNode.SelectNodes(XmlDefinition.SUPPORTED_DRIVE_NODE);
			int supportedDriveNodeListCount = supportedDriveNodeList.Count;
			for(int index = 0; index < supportedDriveNodeListCount; index++)
			{
				string value		= Lannoria.Common.XmlUtils.Definitions.getNodeValue(supportedDriveNodeList.Item(index));
				hardDisk.arrSupportedDrives.Add(value);

			}
			System.Xml.XmlNode raidNode = xmlNode.SelectSingleNode (XmlDefinition.RAID_NODE);
			if(raidNode != null)
			{
				// Reuses the supported-drive variables, but now selects only the RAID child's
				// entries, not the hard disk's.
				supportedDriveNodeList					=	raidNode.SelectNodes (XmlDefinition.RAID_SUPP_NODE);
				supportedDriveNodeListCount				=	supportedDriveNodeList.Count;
				for(int index = 0; index < supportedDriveNodeListCount; index++)
				{
					string value						= Lannoria.Common.XmlUtils.Definitions.getNodeValue (supportedDriveNodeList.Item(index));
					hardDisk.arrRAID.Add(value);
				}
			}
			return result;
		}
		/// <summary>
		/// Reads one drive group (tape or optical): the maximum drive count, the supported drive
		/// names, and the bay locations. Entries are appended in document order.
		/// </summary>
		private bool GetDriveLocationInfo(System.Xml.XmlNode xmlNode, DriveLocation driveLocation)
		{
			bool result = true;
			
			// Unlike the hard-disk reader, this takes the first attribute by index rather than by
			// name, so the count must be the first attribute on the element.
			driveLocation.MaximumDrives		=	Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(xmlNode, 0));

			System.Xml.XmlNodeList nodeList		= xmlNode.SelectNodes(XmlDefinition.SUPPORTED_DRIVE_NODE);
			int nodeListCount					= nodeList.Count;
			for(int index = 0; index < nodeListCount; index++)
			{
				string value					= Lannoria.Common.XmlUtils.Definitions.getNodeValue (nodeList.Item(index));
				driveLocation.arrSupportedDrives.Add(value);
			}
			System.Xml.XmlNodeList nodeList1		= xmlNode.SelectNodes (XmlDefinition.BAY_LOCATION_NODE);
			int nodeListCount1						= nodeList1.Count;
			string strValue							="";
			for(int index = 0; index < nodeListCount1; index++)
			{
				// Each bay location is passed through ToInt and back to a string, so the stored
				// text is the integer form that ToInt produces, not the raw node text.
				int value							= Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getNodeValue (nodeList1.Item(index)));
				strValue							= value.ToString();
				driveLocation.arrBayLocation.Add(strValue);
			}

			return result;
		}

		/// <summary>
		/// Reads the system board: the bus list, the RAID controller names, the processor, the RAM
		/// and the on-board connectors. Each part is skipped when its element is absent. The
		/// returned flag comes only from the bus list; it stays true when the board has no bus
		/// list.
		/// </summary>
		private bool GetSystemBoardNodeInfo(XmlNode systemBoardNode, SystemBoard SystemBoard)
		{
			bool retVal = true;

			XmlNode systemBusListNode = systemBoardNode.SelectSingleNode (XmlDefinition.SYSTEM_BUS_LIST_NODE);
			if(systemBusListNode != null)
				retVal = GetAllBusNodeInfo(systemBusListNode , SystemBoard);

			XmlNodeList raidControllerNodeList = systemBoardNode.SelectNodes (XmlDefinition.RAID_CONTROLLER_NODE);
			if(raidControllerNodeList != null)
			{
				for(int index = 0; index < raidControllerNodeList.Count; index++)
				{
					// Each RAID controller contributes the value of its first attribute.
					string value								= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(raidControllerNodeList.Item(index) , 0);
					SystemBoard.arrRAIDController.Add(value);
				}				
			}
			XmlNode onboardProcessorNode = systemBoardNode.SelectSingleNode (XmlDefinition.PROCESSOR_NODE);
			if(onboardProcessorNode != null)
			{
				SystemBoard.Processor.Type		= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(onboardProcessorNode , 0);
				SystemBoard.Processor.Clock		= (float)Lannoria.Common.XmlUtils.Definitions.ToDouble(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(onboardProcessorNode , 1));
				SystemBoard.Processor.Units		= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(onboardProcessorNode , 2);
			}
			XmlNode ramNode = systemBoardNode.SelectSingleNode (XmlDefinition.RAM_NODE);
			if(ramNode != null)
			{
				// RAM uses the same positional scheme: attribute 0 is the size, and attribute 1 is
				// the units.
				SystemBoard.RAM.MemorySize		=(float) Lannoria.Common.XmlUtils.Definitions.ToDouble(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(ramNode , 0));
				SystemBoard.RAM.Units			= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(ramNode , 1);
			}
			XmlNode OnBoardConnectorNodeList = systemBoardNode.SelectSingleNode (XmlDefinition.ON_BOARD_CONNECTOR_LIST_NODE);
			if(OnBoardConnectorNodeList != null)
			{
				if(OnBoardConnectorNodeList.HasChildNodes)
				{
					XmlNodeList connectorNodeList = OnBoardConnectorNodeList.SelectNodes (XmlDefinition.ON_BOARD_EXTERNAL_CONNECTOR_NODE);
					int connectorNodeListCount = connectorNodeList.Count;
					for(int indexConnector = 0; indexConnector < connectorNodeListCount; indexConnector++)
					{
						// A fresh ConnectionType is created for each connector, so every list
						// entry is a separate object.
						Lannoria.Product.Definition.ConnectionType connectionType = new ConnectionType();
						GetConnectionType(connectorNodeList.Item(indexConnector) , connectionType);
						SystemBoard.arrOnBoardExternalConnector.Add(connectionType);
					}
					
					connectorNodeList = OnBoardConnectorNodeList.SelectNodes (XmlDefinition.ON_BOARD_INTERNAL_CONNECTOR_NODE);
					connectorNodeListCount = connectorNodeList.Count;
					for(int indexConnector = 0; indexConnector < connectorNodeListCount; indexConnector++)
					{
						Lannoria.Product.Definition.ConnectionType connectionType = new ConnectionType();
						GetConnectionType(connectorNodeList.Item(indexConnector) , connectionType);
						SystemBoard.arrOnBoardExternalConnector.Add(connectionType);
					}
				}
			}
			return retVal;
		}

		/// <summary>
		/// Treats every child node of the bus list as a bus, whatever its element name. A bus is
		/// added only when its reader reports success. The returned value is the result of the last
		/// child processed.
		/// </summary>
		private bool GetAllBusNodeInfo(XmlNode systemBusListNode , SystemBoard systemBoard)
		{
			bool retVal = true;
			if(systemBusListNode.HasChildNodes)
			{
				int nodeCount		= systemBusListNode.ChildNodes.Count;
				for(int index = 0; index < nodeCount; index++)
				{
					SystemBusType systemBus		= new SystemBusType();
					System.Xml.XmlNode busNode	= systemBusListNode.ChildNodes[index];
					retVal						= GetSystemBusTypeNodeInfo(busNode , systemBus);
					if(retVal)
						systemBoard.arrSystemBusList.Add(systemBus);
				}
			}
			return retVal;
		}
		private bool GetSystemBusTypeNodeInfo(XmlNode busNode , SystemBusType bus)
		{
			bool retVal = true;
			// MaxSlots comes from the text of a sub-node via ToInt, and then the bus's expansion
			// slots are read.
			bus.MaxSlots = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (busNode , XmlDefinition.MAX_SLOTS_NODE));
			retVal = GetAllExpansionSlotNodeInfo(busNode , bus);

			return retVal;
		}
		/// <summary>
		/// Builds one ExpansionSlot for each matching child. The result of each slot only decides
		/// whether that slot is added; the method itself returns true.
		/// </summary>
		private bool GetAllExpansionSlotNodeInfo(XmlNode busNode , SystemBusType bus)
		{
			bool retVal = true;
			XmlNodeList expansionSlotsNodeList = busNode.SelectNodes(XmlDefinition.EXPANSION_SLOTS_NODE);
			if(expansionSlotsNodeList != null && expansionSlotsNodeList.Count > 0)
			{
				for(int index = 0; index < expansionSlotsNodeList.Count; index++)
				{
					ExpansionSlot expansionSlot					= new ExpansionSlot();
					System.Xml.XmlNode nodeExpansionSlot		= expansionSlotsNodeList.Item(index);
					retVal										= GetExpansionNodeInfo(nodeExpansionSlot , expansionSlot);
					if(retVal)
						bus.arrExpansionSlot.Add(expansionSlot.ToString() , expansionSlot);
				}
			}
			return true;
		}
		/// <summary>
		/// The slot ID comes from the first attribute. The slot type and voltage come from sub-node
		/// texts. The clock, HBA connection and model are read only when their elements exist. The
		/// connection's connector and gender are attributes 0 and 1.
		/// </summary>
		private bool GetExpansionNodeInfo(XmlNode ExpansionSlotNode , ExpansionSlot expansionSlot)
		{
			bool retVal									= true;
			expansionSlot.ID							= Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.getAttributeValue(ExpansionSlotNode , 0));
			expansionSlot.SlotType						= Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (ExpansionSlotNode , XmlDefinition.SLOT_TYPE_NODE);
			XmlNode clockNode							= ExpansionSlotNode.SelectSingleNode (XmlDefinition.CLOCK_NODE);
			if(clockNode != null)
				GetClockNodeInfo(clockNode , expansionSlot.Clock);
			
			expansionSlot.Voltage						= (float)Lannoria.Common.XmlUtils.Definitions.ToDouble(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (ExpansionSlotNode , XmlDefinition.VOLTAGE_NODE));
			XmlNode hbaConnectionNode					= ExpansionSlotNode.SelectSingleNode (XmlDefinition.HBA_CONNECTION_NODE);
			if(hbaConnectionNode != null)
			{
				expansionSlot.HBAConnection.Connector	= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(hbaConnectionNode , 0);
				expansionSlot.HBAConnection.Gender		= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(hbaConnectionNode , 1);
			}
			System.Xml.XmlNode modelNode				= ExpansionSlotNode.SelectSingleNode (XmlDefinition.MODEL_NODE);
			if(modelNode != null)
				GetModelNodeInfo(modelNode , expansionSlot.Model);

			return retVal;
		}
		/// <summary>
		/// The clock value is the element's own text, and the units are its first attribute. For
		/// example, an element with text 66 and one attribute "MHz" gives Clck 66.0 and Units
		/// "MHz".
		/// </summary>
		private bool GetClockNodeInfo(XmlNode clockNode , Clock clock)
		{
			clock.Clck	=(float) Lannoria.Common.XmlUtils.Definitions.ToDouble(Lannoria.Common.XmlUtils.Definitions.getNodeValue (clockNode));
			clock.Units		= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(clockNode , 0);
			return true;
		}
		/// <summary>
		/// Maximum and Current come from the texts of two sub-nodes, each converted with ToInt.
		/// </summary>
		private bool GetCompPowerSupplyNodeInfo(XmlNode powerSupplyNode , Lannoria.Product.Definition.Computer.ComputerDevice._ComputerType._PowerSupply compPowerSupply)
		{
			bool retVal			= true;
			compPowerSupply.Maximum = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (powerSupplyNode , XmlDefinition.MAXIMUM_NODE));
			compPowerSupply.Current = Lannoria.Common.XmlUtils.Definitions.ToInt(Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue (powerSupplyNode , XmlDefinition.CURRENT_NODE));
			return retVal;
		}
		/// <summary>
		/// Appends the text of each OS child to InstalledOSList in document order.
		/// </summary>
		private bool GetAllIntallInfo(System.Xml.XmlNode InstalledOSNode , Lannoria.Product.Definition.Computer.ComputerDevice._ComputerType computerType)
		{
			bool result			= true;
			System.Xml.XmlNodeList nodeList			= InstalledOSNode.SelectNodes(XmlDefinition.OS_NODE);
			if(nodeList != null)
			{
				int count			= nodeList.Count;
				for(int index = 0; index < count; index++)
				{
					string osVlaue		= Lannoria.Common.XmlUtils.Definitions.getNodeValue (nodeList.Item(index));
					computerType.InstalledOSList.Add(osVlaue);
				}
			}
			return result;
		}

		/// <summary>
		/// XML output comes entirely from BuilderDevice; the computer sections add nothing to it.
		/// </summary>
		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml ();
			
		}

	}

	/// <summary>
	/// Builder for blades. It sets MaxBlades and then runs the shared computer and device build on
	/// the same node.
	/// </summary>
	internal	class BuilderBlade : BuilderComputer
	{
		private System.Xml.XmlNode nodeBlade;
		private Blade blade;

		internal BuilderBlade(System.Xml.XmlNode nodeBlade , Blade blade) : base(nodeBlade , blade)
		{
			this.nodeBlade = nodeBlade;
			this.blade = blade;
		}

		public override object buildObject()
		{
			if(nodeBlade == null || blade == null)
				return null;

			///// max blade count
			System.Xml.XmlNode bladeServerNode = nodeBlade[XmlDefinition.BLADE_NODE];
			// The indexer returns the first child element with that name, or null. Both the blade
			// element and its max-blade child must exist, otherwise this line throws a
			// NullReferenceException.
			String maxBlade = bladeServerNode[XmlDefinition.MAX_BLADE_NODE].InnerText;
			blade.MaxBlades = Lannoria.Common.XmlUtils.Definitions.ToInt(maxBlade);

			// MaxBlades is set before the shared build runs, so it is in place even if the later
			// computer or device steps throw.
			return base.buildObject();
		}
		
		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml ();
		}
	}

	/// <summary>
	/// Builder for disk drive controllers. It reads FeedSpeed and Model from the node and then runs
	/// the shared computer build.
	/// </summary>
	internal class BuilderDiskDriveController : BuilderComputer
	{
		private System.Xml.XmlNode nodeDiskDriveController;
		private DiskDriveController diskDriveController;
		
		internal BuilderDiskDriveController(System.Xml.XmlNode nodeDiskDriveController , DiskDriveController diskDriveController) : base(nodeDiskDriveController , diskDriveController)
		{
			this.nodeDiskDriveController = nodeDiskDriveController;
			this.diskDriveController = diskDriveController;
		}
		public override object buildObject()
		{
			if(nodeDiskDriveController == null || diskDriveController == null)
				return null;

			////// FeedSpeed
			string strFeedSpeed	= Lannoria.Common.XmlUtils.Definitions.getAttributeValue(nodeDiskDriveController , 0);
			// FeedSpeed is the first attribute of the controller element, converted with ToUInt.
			diskDriveController.FeedSpeed = Lannoria.Common.XmlUtils.Definitions.ToUInt(strFeedSpeed);

			////// models
			diskDriveController.Model = Lannoria.Common.XmlUtils.Definitions.GetSubNodeValue(nodeDiskDriveController , XmlDefinition.MODELS_NODE);

			// This runs after the node was null-checked above, so the null guard in
			// BuilderComputer repeats that check and then fills the computer sections.
			return base.buildObject();
		}

		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml ();
		}
	}

	/// <summary>
	/// Adds no NAS-specific fields. Building a NAS is exactly the shared computer build.
	/// </summary>
	internal class BuilderNasServer : BuilderComputer
	{
		private System.Xml.XmlNode nodeNasServer;
		private NAS   nasServer; 
		
		internal BuilderNasServer(System.Xml.XmlNode nodeNasServer , NAS nasServer) : base(nodeNasServer ,nasServer)
		{
			this.nodeNasServer = nodeNasServer;
			this.nasServer = nasServer;
		}
		public override object buildObject()
		{
			return base.buildObject();
		}

		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml ();
		}
	}

	/// <summary>
	/// Server builds use only the shared computer path; the stored node and server are not read
	/// here.
	/// </summary>
	internal	class BuilderServer : BuilderComputer
	{
		private System.Xml.XmlNode nodeServer;
		private Server   server;

		internal BuilderServer(System.Xml.XmlNode nodeServer , Server server) : base(nodeServer, server)
		{
			this.nodeServer = nodeServer;
			this.server = server;
		}
		public override object buildObject()
		{
			return base.buildObject();
		}


		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml ();
		}
	}

	/// <summary>
	/// Workstation builds also use only the shared computer path.
	/// </summary>
	internal	class BuilderWorkstation : BuilderComputer
	{
		private System.Xml.XmlNode nodeWorkstation;
		private WorkStation   workstation;
		internal BuilderWorkstation(System.Xml.XmlNode nodeWorkstation , WorkStation  workstation) : base(nodeWorkstation, workstation)
		{
			this.nodeWorkstation = nodeWorkstation;
			this.workstation = workstation;
		}
		public override object buildObject()
		{
			return base.buildObject();
		}

		public override System.Xml.XmlNode buildXml()
		{
			return base.buildXml ();
		}
	}
}
