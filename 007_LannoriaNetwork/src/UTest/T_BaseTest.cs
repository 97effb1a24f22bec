/*
 * Builds, once per fixture instance, node maps for every product type exposed by the ManagerDevice
 * singleton: servers, workstations, NAS, blades, storage, network gear, cables and host bus
 * adapters. Each product definition becomes a node that is added to a typed map. SetUp attaches a
 * console trace listener and then calls Initialize, which the Loaded flag reduces to a no-op after
 * the first full run, so every test shares the same populated maps. Derived fixtures read the maps
 * through properties or by position through the Get helpers. The Draw helpers write framed section
 * headers to the trace output.
 */
using System;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using NUnit.Framework;

using Lannoria.Diagnostics;
using Lannoria.Common.Quantity;

using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Definition.Network;
using Lannoria.Product.Definition.Accessories;

using Lannoria.Product.Manager;
using Lannoria.Product.Manager.Computer;
using Lannoria.Product.Manager.Network;
using Lannoria.Product.Manager.Accessories;


using Lannoria.Product.Manager.Storage;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Node.Volume;

namespace Lannoria.Network.UTest
{
	[TestFixture]
	public class T_BaseTest
	{
		#region Variable
		/// <summary>
		/// Width of every rule drawn by ____Draw____: the symbol is written this many times before
		/// the line break, so a "=" rule is 100 characters.
		/// </summary>
		static int	lengthOfLine	= 100;
		/// <summary>
		/// Each map is created empty along with the fixture and filled only by Initialize; the
		/// properties below hand out these same instances, so changes made by one test stay visible
		/// to later tests.
		/// </summary>
		Lannoria.Network.Collection.ServerNodeMap				servers				= new Lannoria.Network.Collection.ServerNodeMap();
		Lannoria.Network.Collection.WorkStationNodeMap			workstation			= new Lannoria.Network.Collection.WorkStationNodeMap();
		Lannoria.Network.Collection.BladeNodeMap					blade				= new Lannoria.Network.Collection.BladeNodeMap();
		Lannoria.Network.Collection.NASNodeMap					nas					= new Lannoria.Network.Collection.NASNodeMap();
		Lannoria.Network.Collection.AutoLoaderNodeMap			autoLoaders			= new Lannoria.Network.Collection.AutoLoaderNodeMap();
		Lannoria.Network.Collection.AutomationNodeMap			automations			= new Lannoria.Network.Collection.AutomationNodeMap();
		Lannoria.Network.Collection.HardDiskNodeMap				hardDisks			= new Lannoria.Network.Collection.HardDiskNodeMap();
		Lannoria.Network.Collection.OpticalNodeMap				opticals			= new Lannoria.Network.Collection.OpticalNodeMap();
		Lannoria.Network.Collection.RAIDNodeMap					raids				= new Lannoria.Network.Collection.RAIDNodeMap();
		Lannoria.Network.Collection.SubSystemNodeMap				subSystems			= new Lannoria.Network.Collection.SubSystemNodeMap();
		Lannoria.Network.Collection.TapeDriveNodeMap				tapeDrives			= new Lannoria.Network.Collection.TapeDriveNodeMap();
		Lannoria.Network.Collection.BridgeNodeMap				bridges				= new Lannoria.Network.Collection.BridgeNodeMap();
		Lannoria.Network.Collection.GatewayNodeMap				gateways			= new Lannoria.Network.Collection.GatewayNodeMap();
		Lannoria.Network.Collection.RouterNodeMap				routers				= new Lannoria.Network.Collection.RouterNodeMap();
		Lannoria.Network.Collection.SwitchNodeMap				switches			= new Lannoria.Network.Collection.SwitchNodeMap();
		Lannoria.Network.Collection.StorageControllerCardMap		storageControllers	= new Lannoria.Network.Collection.StorageControllerCardMap();
		Lannoria.Network.Collection.CableNodeMap					cables				= new Lannoria.Network.Collection.CableNodeMap();
		/// <summary>
		/// Set only at the end of a successful Initialize; while false, the next SetUp runs the
		/// full population again.
		/// </summary>
		bool loaded = false;
		#endregion

		#region Base

		/// <summary>
		/// The listener is added before Initialize so the "Creating ..." headers from the first
		/// population reach the console.
		/// </summary>
		[SetUp]
		public void SetUp()
		{
			// Added on every SetUp; CleanUp clears the listeners after each test, so output isn't
			// duplicated across tests.
			Trace.Listeners.Add(new TextWriterTraceListener(System.Console.Out));
			Initialize();
		}

		[TearDown]
		public void CleanUp()
		{
			// Clears the whole listener collection, not just the one SetUp added, so any listener
			// attached elsewhere is dropped too.
			Trace.Listeners.Clear();
		}

		/// <summary>
		/// Also marked as a test, so it can run on its own; run through SetUp it returns at once
		/// after the first completed pass.
		/// </summary>
		[Test]
		public void Initialize()
		{
			if (Loaded == true)
				return;

			// Obtains the singleton before the property chains below, which each call Instance()
			// again and walk to a specific manager.
			ManagerDevice.Instance();

			Trace.WriteLine("----------- Creating Servers --------------");
			ManagerServer managerServer = ManagerDevice.Instance().ManagerComputer.ManagerServer;

			foreach (Server item in managerServer)
			{
				Lannoria.Network.Node.Device.Computer.ServerNode node;
				// Every node wraps one product definition and a fixed label; the third constructor
				// argument is null for every device type in this method.
				node = new Lannoria.Network.Node.Device.Computer.ServerNode(item, "SvrTest", null);
				Servers.Add(node);
			}

			Trace.WriteLine("----------- Creating WorkStations --------------");
			ManagerWorkstation managerWorkstation = ManagerDevice.Instance().ManagerComputer.ManagerWorkstation;
			foreach (WorkStation item in managerWorkstation)
			{
				Lannoria.Network.Node.Device.Computer.WorkStationNode node;
				node = new Lannoria.Network.Node.Device.Computer.WorkStationNode(item, "WorkStationTest", null);
				WorkStations.Add(node);
			}

			Trace.WriteLine("----------- Creating NAS --------------");
			ManagerNasServer managerNasServer = ManagerDevice.Instance().ManagerComputer.ManagerNasServer;
			foreach (NAS item in managerNasServer)
			{
				Lannoria.Network.Node.Device.Computer.NASNode node;
				node = new Lannoria.Network.Node.Device.Computer.NASNode(item, "WorkStationTest", null);
				NAS.Add(node);
			}

			Trace.WriteLine("----------- Creating Blade --------------");
			ManagerBlade managerBlade = ManagerDevice.Instance().ManagerComputer.ManagerBlade;
			foreach (Blade item in managerBlade)
			{
				Lannoria.Network.Node.Device.Computer.BladeNode node;
				node = new Lannoria.Network.Node.Device.Computer.BladeNode(item, "Blade Test", null);
				Blades.Add(node);
			}

			Trace.WriteLine("---------- Creating Automations ---------------");

			Lannoria.Product.Manager.Storage.Automation.ManagerAutomation managerAutomation = ManagerDevice.Instance().ManagerStorage.ManagerAutomation;
			foreach (Automation item in managerAutomation)
			{
				Lannoria.Network.Node.Device.Storage.AutomationNode node = new Lannoria.Network.Node.Device.Storage.AutomationNode(item, "Automation", null);
				Automations.Add(node);
			}

			Trace.WriteLine("---------- Creating AutoLoaders ---------------");
			Lannoria.Product.Manager.Storage.AutoLoader.ManagerAutoLoader managerAutoLoader = ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader;
			foreach (Lannoria.Product.Definition.Storage.AutoLoader item in managerAutoLoader)
			{
				Lannoria.Network.Node.Device.Storage.AutoLoaderNode node = new Lannoria.Network.Node.Device.Storage.AutoLoaderNode(item, "AutoLoader", null);
				AutoLoaders.Add(node);
			}

			Trace.WriteLine("---------- Creating Optical ---------------");
			Lannoria.Product.Manager.Storage.ManagerOptical managerOptical = ManagerDevice.Instance().ManagerStorage.ManagerOptical;
			foreach(Optical item in managerOptical)
			{
				Lannoria.Network.Node.Device.Storage.OpticalNode node = new Lannoria.Network.Node.Device.Storage.OpticalNode(item, "Optical", null);
				Opticals.Add(node);
			}
			// Each section follows the same pattern: get the manager from the singleton, enumerate
			// its definitions, wrap each in the matching node type and add it to the map for that
			// type.
			Trace.WriteLine("---------- Creating SubSystem ---------------");
			Lannoria.Product.Manager.Storage.SubSystem.ManagerSubSystem managerSubSystem = ManagerDevice.Instance().ManagerStorage.ManagerSubSystem;
			foreach(SubSystem item in managerSubSystem)
			{
				Lannoria.Network.Node.Device.Storage.SubSystemNode node = new Lannoria.Network.Node.Device.Storage.SubSystemNode(item, "SubSystem", null);
				SubSystems.Add(node);
			}

			Trace.WriteLine("---------- Creating RAID ---------------");
			Lannoria.Product.Manager.Storage.RAID.ManagerRAID managerRAID = ManagerDevice.Instance().ManagerStorage.ManagerRAID;

			foreach(RAID item in managerRAID)
			{
				// The RAID node is added to its map before its volume is attached, and both use
				// the same object, so the map entry already carries the volume.
				Lannoria.Network.Node.Device.Storage.RAIDNode raidNode = new Lannoria.Network.Node.Device.Storage.RAIDNode(item, "RAID", null);
				RAIDs.Add(raidNode);

				// Volume name is derived from the RAID node, e.g. a node named "R1" gets
				// "Volume@R1"; exactly one volume is added per RAID.
				VolumeNode vNode = new VolumeNode("Volume@" + raidNode.Name, raidNode);
				// The node's existing quantity objects are kept; only their normalized value is
				// overwritten. MaxSize and UsedSize get the same 600-Giga value, so each volume
				// starts with used size equal to max size.
				vNode.MaxSize.Normalized = new Lannoria.Common.Quantity.Data(600, Multiplier.Giga).Normalized;
				vNode.UsedSize.Normalized = new Lannoria.Common.Quantity.Data(600, Multiplier.Giga).Normalized;
				raidNode.Volumes.Add(vNode);
			}

			Trace.WriteLine("---------- Creating HardDisks ---------------");
			Lannoria.Product.Manager.Storage.HardDisk.ManagerHardDisk managerHardDisk = ManagerDevice.Instance().ManagerStorage.ManagerHardDisk;
			foreach(Lannoria.Product.Definition.Storage.HardDisk item in managerHardDisk)
			{
				Lannoria.Network.Node.Device.Storage.HardDiskNode node;
				node = new Lannoria.Network.Node.Device.Storage.HardDiskNode(item, "HardDisk", null);
				HardDisks.Add(node);
			}

			Trace.WriteLine("---------- Creating TapeDrives --------------");
			Lannoria.Product.Manager.Storage.TapeDrive.ManagerTapeDrive managerTapeDrive = ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive;
			foreach(TapeDrive item in managerTapeDrive)
			{
				Lannoria.Network.Node.Device.Storage.TapeDriveNode node;
				node = new Lannoria.Network.Node.Device.Storage.TapeDriveNode(item, "TapeDrive", null);
				TapeDrives.Add(node);
			}

			Trace.WriteLine("---------- Creating Switch ---------------");
			Lannoria.Product.Manager.Network.ManagerSwitch managerSwitch = ManagerDevice.Instance().ManagerNetwork.ManagerSwitch;
			foreach (Lannoria.Product.Definition.Network.Switch item in managerSwitch)
			{
				Lannoria.Network.Node.Device.Networking.SwitchNode node;
				node = new Lannoria.Network.Node.Device.Networking.SwitchNode(item, "Switch", null);
				Switches.Add(node);
			}

			Trace.WriteLine("---------- Creating Bridge ---------------");
			Lannoria.Product.Manager.Network.ManagerBridge managerBridge = ManagerDevice.Instance().ManagerNetwork.ManagerBridge;

			foreach (Lannoria.Product.Definition.Network.Bridge item in managerBridge)
			{
				Lannoria.Network.Node.Device.Networking.BridgeNode node;
				node = new Lannoria.Network.Node.Device.Networking.BridgeNode(item, "Bridge", null);
				Bridges.Add(node);
			}

			Trace.WriteLine("---------- Creating Router ---------------");
			Lannoria.Product.Manager.Network.ManagerRouter managerRouter = ManagerDevice.Instance().ManagerNetwork.ManagerRouter;

			foreach(Router item in managerRouter)
			{
				Lannoria.Network.Node.Device.Networking.RouterNode node;
				node = new Lannoria.Network.Node.Device.Networking.RouterNode(item, "Router", null);
				Routers.Add(node);
			}

			Trace.WriteLine("---------- Creating Cable ---------------");
			Lannoria.Product.Manager.Accessories.ManagerCable managerCable = ManagerDevice.Instance().ManagerAccessories.ManagerCable;

			foreach (Cable item in managerCable)
			{
				Lannoria.Network.Node.Device.Accessories.CableNode node;
				node = new Lannoria.Network.Node.Device.Accessories.CableNode(item, "Cable", null);
				Cables.Add(node);
			}

			Trace.WriteLine("------ Creating Storage Controllers ---------");
			// Host bus adapter definitions become StorageControllerCard nodes, labelled "hba", in
			// the StorageControllers map.
			Lannoria.Product.Manager.HostBusAdapter.ManagerHBA managerHba = ManagerDevice.Instance().ManagerHostBusAdapter.ManagerHBA;
			foreach(Lannoria.Product.Definition.HostBusAdapter.HBA item in managerHba)
			{
				Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard node;
				node = new Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard(item, "hba", null);
				StorageControllers.Add(node);
			}
			
			// Reached only if every constructor and Add above succeeded; if one throws, Loaded
			// stays false and the next SetUp starts again from the top, adding to maps that
			// already hold the nodes created before the failure.
			Loaded = true;
		}
		#endregion

		#region Property
		/// <summary>
		/// Returns the shared map itself, not a copy.
		/// </summary>
		public Lannoria.Network.Collection.ServerNodeMap Servers
		{
			get { return servers; }
		}

		public Lannoria.Network.Collection.WorkStationNodeMap WorkStations
		{
			get { return workstation; }
		}

		public Lannoria.Network.Collection.BladeNodeMap Blades
		{
			get { return blade; }
		}

		public Lannoria.Network.Collection.NASNodeMap NAS
		{
			get { return nas; }
		}

		public Lannoria.Network.Collection.AutoLoaderNodeMap AutoLoaders
		{
			get { return autoLoaders; }
		}

		public Lannoria.Network.Collection.AutomationNodeMap Automations
		{
			get { return automations; }
		}

		public Lannoria.Network.Collection.HardDiskNodeMap HardDisks
		{
			get { return hardDisks; }
		}

		public Lannoria.Network.Collection.OpticalNodeMap Opticals
		{
			get { return opticals; }
		}

		public Lannoria.Network.Collection.RAIDNodeMap RAIDs
		{
			get { return raids; }
		}

		public Lannoria.Network.Collection.SubSystemNodeMap SubSystems
		{
			get { return subSystems; }
		}

		public Lannoria.Network.Collection.TapeDriveNodeMap TapeDrives
		{
			get { return tapeDrives; }
		}
		public Lannoria.Network.Collection.BridgeNodeMap Bridges
		{
			get { return bridges; }
		}

		public Lannoria.Network.Collection.GatewayNodeMap Gateways
		{
			get { return gateways; }
		}

		public Lannoria.Network.Collection.RouterNodeMap Routers
		{
			get { return routers; }
		}

		public Lannoria.Network.Collection.SwitchNodeMap Switches
		{
			get { return switches; }
		}
		public Lannoria.Network.Collection.StorageControllerCardMap StorageControllers
		{
			get { return storageControllers; }
		}
		public Lannoria.Network.Collection.CableNodeMap Cables
		{
			get { return cables; }
		}
		/// <summary>
		/// Public setter: setting this to false makes the next Initialize run the whole population
		/// again, adding new nodes to the existing maps, which are not cleared first.
		/// </summary>
		public bool Loaded
		{
			get { return loaded; }
			set { loaded = value; }
		}
		#endregion

		#region Utility
		/// <summary>
		/// Walks Servers in the map's enumeration order and returns the node at zero-based position
		/// i. If i is negative or past the end, it returns the last node enumerated; for an empty
		/// map it returns null. With three servers, GetServer(1) gives the second, GetServer(7) the
		/// third and GetServer(-1) also the third, because j never equals -1.
		/// </summary>
		protected Lannoria.Network.Node.Device.Computer.ServerNode GetServer(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Computer.ServerNode node = null;

			foreach (Lannoria.Network.Node.Device.Computer.ServerNode n in Servers)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}

		/// <summary>
		/// Same position-or-last lookup over WorkStations: null when the map is empty, the last
		/// node when i is out of range.
		/// </summary>
		protected Lannoria.Network.Node.Device.Computer.WorkStationNode GetWorkStation(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Computer.WorkStationNode node = null;

			foreach (Lannoria.Network.Node.Device.Computer.WorkStationNode n in WorkStations)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}

		/// <summary>
		/// Position-or-last lookup over Blades; GetBlade(0) on a one-blade map and GetBlade(9) on
		/// the same map both return that blade.
		/// </summary>
		protected Lannoria.Network.Node.Device.Computer.BladeNode GetBlade(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Computer.BladeNode node = null;

			foreach (Lannoria.Network.Node.Device.Computer.BladeNode n in Blades)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}
		/// <summary>
		/// Position-or-last lookup over NAS; returns null only when the NAS map is empty.
		/// </summary>
		protected Lannoria.Network.Node.Device.Computer.NASNode GetNAS(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Computer.NASNode node = null;

			foreach (Lannoria.Network.Node.Device.Computer.NASNode n in NAS)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}
		/// <summary>
		/// Position-or-last lookup over AutoLoaders, following the map's enumeration order.
		/// </summary>
		protected Lannoria.Network.Node.Device.Storage.AutoLoaderNode GetAutoLoader(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Storage.AutoLoaderNode node = null;

			foreach (Lannoria.Network.Node.Device.Storage.AutoLoaderNode n in AutoLoaders)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}
		/// <summary>
		/// Position-or-last lookup over Automations; an out-of-range index gives the last
		/// automation, not an error.
		/// </summary>
		protected Lannoria.Network.Node.Device.Storage.AutomationNode GetAutomation(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Storage.AutomationNode node = null;

			foreach (Lannoria.Network.Node.Device.Storage.AutomationNode n in Automations)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}
		/// <summary>
		/// Position-or-last lookup over HardDisks.
		/// </summary>
		protected Lannoria.Network.Node.Device.Storage.HardDiskNode GetHardDisk(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Storage.HardDiskNode node = null;

			foreach (Lannoria.Network.Node.Device.Storage.HardDiskNode n in HardDisks)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}
		/// <summary>
		/// Position-or-last lookup over Opticals; null for an empty map.
		/// </summary>
		protected Lannoria.Network.Node.Device.Storage.OpticalNode GetOptical(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Storage.OpticalNode node = null;

			foreach (Lannoria.Network.Node.Device.Storage.OpticalNode n in Opticals)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}
		/// <summary>
		/// Position-or-last lookup over RAIDs; each node returned carries the single volume
		/// attached by Initialize.
		/// </summary>
		protected Lannoria.Network.Node.Device.Storage.RAIDNode GetRAID(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Storage.RAIDNode node = null;

			foreach (Lannoria.Network.Node.Device.Storage.RAIDNode n in RAIDs)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}
		/// <summary>
		/// Position-or-last lookup over SubSystems.
		/// </summary>
		protected Lannoria.Network.Node.Device.Storage.SubSystemNode GetSubSystem(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Storage.SubSystemNode node = null;

			foreach (Lannoria.Network.Node.Device.Storage.SubSystemNode n in SubSystems)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}

			return node;
		}

		/// <summary>
		/// Position-or-last lookup over TapeDrives; with two drives, index 2 or higher returns the
		/// second.
		/// </summary>
		protected Lannoria.Network.Node.Device.Storage.TapeDriveNode GetTapeDrive(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Storage.TapeDriveNode node = null;

			foreach (Lannoria.Network.Node.Device.Storage.TapeDriveNode n in TapeDrives)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}
			
			return node;
		}
		/// <summary>
		/// Position-or-last lookup over Bridges.
		/// </summary>
		protected Lannoria.Network.Node.Device.Networking.BridgeNode GetBridge(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Networking.BridgeNode node = null;
			
			foreach (Lannoria.Network.Node.Device.Networking.BridgeNode n in Bridges)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}
			return node;
		}
		/// <summary>
		/// Position-or-last lookup over Gateways; returns null whenever that map holds no nodes.
		/// </summary>
		protected Lannoria.Network.Node.Device.Networking.GatewayNode GetGateway(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Networking.GatewayNode node = null;
			
			foreach (Lannoria.Network.Node.Device.Networking.GatewayNode n in Gateways)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}
			return node;
		}
		/// <summary>
		/// Position-or-last lookup over Routers.
		/// </summary>
		protected Lannoria.Network.Node.Device.Networking.RouterNode GetRouter(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Networking.RouterNode node = null;
			
			foreach (Lannoria.Network.Node.Device.Networking.RouterNode n in Routers)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}
			return node;
		}
		/// <summary>
		/// Position-or-last lookup over Switches.
		/// </summary>
		protected Lannoria.Network.Node.Device.Networking.SwitchNode GetSwitch(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Networking.SwitchNode node = null;

			foreach (Lannoria.Network.Node.Device.Networking.SwitchNode n in Switches)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}
			
			return node;
		}
		/// <summary>
		/// Position-or-last lookup over StorageControllers, the nodes built from host bus adapter
		/// definitions.
		/// </summary>
		protected Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard GetStorageController(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard node = null;

			foreach (Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard n in StorageControllers)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}
			
			return node;
		}
		/// <summary>
		/// Position-or-last lookup over Cables; null for an empty map.
		/// </summary>
		protected Lannoria.Network.Node.Device.Accessories.CableNode GetCable(int i)
		{
			int j = 0;
			Lannoria.Network.Node.Device.Accessories.CableNode node = null;

			foreach (Lannoria.Network.Node.Device.Accessories.CableNode n in Cables)
			{
				node = n;
				if (i == j)
					return n;
				j++;
			}
			
			return node;
		}

		#endregion

		#region Draw

		/// <summary>
		/// Opens a test in the trace: two blank lines, then the objective framed between two thick
		/// "|" rules with blank lines around it.
		/// </summary>
		protected void ____TestStart____(string objective)
		{
			Trace.WriteLine("");
			Trace.WriteLine("");
			____ThickLine____();
			Trace.WriteLine("");
			Trace.WriteLine("OBJECTIVE : " + objective);
			Trace.WriteLine("");
			____ThickLine____();
		}

		/// <summary>
		/// Frames one sub-test's objective and expected result between two "=" rules, each indented
		/// by two tabs under a "Test" heading.
		/// </summary>
		protected void ____SubTestStart____(string objective, string expectation)
		{
			____DoubleDashedLine____();
			Trace.WriteLine("Test");
			Trace.WriteLine("\t\tObjctive: " + objective);
			Trace.WriteLine("\t\tExpectation: " + expectation);
			____DoubleDashedLine____();
		}

		/// <summary>
		/// Writes a blank line and then an "Initialize" heading, with no rule.
		/// </summary>
		protected void ____Initialize____()
		{
			Trace.WriteLine("");
			Trace.WriteLine("Initialize");
		}
		/// <summary>
		/// Heading for a test's state section, set between two dotted rules like the Summary,
		/// Success and Fail headings below.
		/// </summary>
		protected void ____State____()
		{
			____DottedLine____();
			Trace.WriteLine("State");
			____DottedLine____();
		}

		protected void ____Summary____()
		{
			____DottedLine____();
			Trace.WriteLine("Summary");
			____DottedLine____();
		}

		protected void ____Success____()
		{
			____DottedLine____();
			Trace.WriteLine("Success");
			____DottedLine____();
		}

		protected void ____Fail____()
		{
			____DottedLine____();
			Trace.WriteLine("Fail");
			____DottedLine____();
		}

		/// <summary>
		/// Public, unlike the other rule helpers, so it can be called from outside derived
		/// fixtures.
		/// </summary>
		public void ____ThickLine____()
		{
			____Draw____("|");
		}
		
		private void ____DottedLine____()
		{
			____Draw____(".");
		}
		
		/// <summary>
		/// Draws a "-" rule of lengthOfLine characters.
		/// </summary>
		private void ____DashedLine____()
		{
			____Draw____("-");
		}

		private void ____DoubleDashedLine____()
		{
			____Draw____("=");
		}

		/// <summary>
		/// Writes the symbol lengthOfLine times without breaking the line, then ends the line with
		/// an empty WriteLine. A symbol longer than one character lengthens the rule, e.g. "ab"
		/// gives 200 characters.
		/// </summary>
		private void ____Draw____(string s)
		{
			for (int i = 0; i < lengthOfLine; i++)
				Trace.Write(s);

			Trace.WriteLine("");
		}
		#endregion
	}
}
