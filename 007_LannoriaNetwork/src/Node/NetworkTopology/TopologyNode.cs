/*
 * A container node for a network topology that holds one typed node map per kind of device. These
 * cover four computer kinds, seven storage kinds, four kinds of network equipment, and cables.
 * Both constructors end in ContructorCommon, which creates every map with this node as owner and
 * then wraps them all in a single DeviceNodeMap. SubNodes exposes that combined map's Nodes.
 */
using System;
using Lannoria.Network.Collection;
using Lannoria.Network.Collection.Composite;
using Lannoria.Common.Quantity;

using Lannoria.Network.Connector;

namespace Lannoria.Network.Node.NetworkTopology
{
	[Serializable]
	public class TopologyNode : CompoundConnectedNode
	{
		private ServerNodeMap		server;
		private WorkStationNodeMap	workstation;
		private BladeNodeMap		blade;
		private NASNodeMap			nas;

		private AutoLoaderNodeMap	autoLoaders;
		private AutomationNodeMap	automations;
		private HardDiskNodeMap	    hardDisks;
		private OpticalNodeMap	    opticals;
		private RAIDNodeMap		    raids;
		private SubSystemNodeMap    subSystems;
		private TapeDriveNodeMap	tapeDrives;

		private	BridgeNodeMap		bridges;
		private	GatewayNodeMap		gateways;
		private	RouterNodeMap		routers;
		private	SwitchNodeMap		switches;
		private CableNodeMap        cables;

		/// <summary>
		/// A combined view over all sixteen typed maps, built last in ContructorCommon.
		/// </summary>
		private DeviceNodeMap		devices;



		public TopologyNode(String name)
			: base( name)
		{
			ContructorCommon();
		}
		public TopologyNode(String name, CompoundConnectedNode parent)
			: base( name, parent)
		{
			ContructorCommon();
		}

		

		private void ContructorCommon()
		{
			this.server		  = new ServerNodeMap( this);
			this.workstation  = new WorkStationNodeMap( this);
			this.blade        = new BladeNodeMap	( this);
			this.nas          = new NASNodeMap( this);
			this.hardDisks    = new HardDiskNodeMap( this);
			this.tapeDrives	  = new TapeDriveNodeMap( this);
			this.opticals     = new OpticalNodeMap( this);
			this.autoLoaders  = new AutoLoaderNodeMap( this);
			this.automations  = new AutomationNodeMap( this);
			this.raids		  = new RAIDNodeMap( this);
			this.subSystems   = new SubSystemNodeMap( this);
						
			this.bridges      = new BridgeNodeMap    ( this);
			this.gateways     = new GatewayNodeMap   ( this);
			this.routers      = new RouterNodeMap    ( this);
			this.switches     = new SwitchNodeMap	 ( this);
			this.cables       = new CableNodeMap     ( this);	

			// This call must come after all the maps are created. The properties read the fields,
			// so any map created below this line would be passed in as null.
			this.devices = new DeviceNodeMap( Servers, 
				                              Workstations,
											  Blades,
											  NAS,
											  AutoLoaders, 
											  Automations, 
											  HardDisks, 
											  Opticals, 
											  RAIDs,
											  SubSystems, 
											  TapeDrives, 
											  Bridges, 
											  Gateways, 
											  Routers, 
											  Switches, 
											  Cables);

		}

		/// <summary>
		/// Only getters are exposed, so outside code cannot replace a map, only change its
		/// contents.
		/// </summary>
		public ServerNodeMap		Servers
		{
			get { return server; }
		}
		public WorkStationNodeMap	Workstations
		{
			get { return workstation; }
		}
		public BladeNodeMap			Blades
		{
			get { return blade; }
		}
		public NASNodeMap			NAS
		{
			get { return nas; }
		}
		public AutoLoaderNodeMap	AutoLoaders
		{
			get { return autoLoaders; }
		}
		public AutomationNodeMap	Automations
		{
			get { return automations; }
		}
		public HardDiskNodeMap		HardDisks
		{
			get { return hardDisks; }
		}
		public OpticalNodeMap		Opticals
		{
			get { return opticals; }
		}
		public RAIDNodeMap			RAIDs
		{
			get { return raids; }
		}
		public SubSystemNodeMap		SubSystems
		{
			get { return subSystems; }
		}
		public TapeDriveNodeMap		TapeDrives
		{
			get { return tapeDrives; }
		}
		public BridgeNodeMap		Bridges
		{
			get { return bridges; }
		}
		public GatewayNodeMap		Gateways
		{
			get { return gateways; }
		}
		public RouterNodeMap		Routers
		{
			get { return routers; }
		}
		public SwitchNodeMap		Switches
		{
			get { return switches; }
		}
        public CableNodeMap         Cables
        {
            get{ return cables; }
        }

		public DeviceNodeMap		Devices
		{
			get { return devices; }
		}

		/// <summary>
		/// The children come from the combined DeviceNodeMap, so they include nodes from every
		/// typed map passed to it.
		/// </summary>
		public override Node[] SubNodes
		{
			get
			{
				return this.Devices.Nodes;
			}
		}
	}
}
