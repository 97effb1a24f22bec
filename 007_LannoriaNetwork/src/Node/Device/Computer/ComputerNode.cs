/*
 * Models a computer as a compound node whose parts live in typed maps: a motherboard, processors,
 * memory, storage controller cards, internal drives, installed operating systems and software.
 * Construction creates the motherboard and the maps, then adds one processor and one memory node.
 * When a hardware sub-node is added, the pending hook wires it to the motherboard through
 * HelperConnection and rejects any kind it does not handle. Adding an OS first empties the OS map,
 * matching OSActive's one-OS rule, and swapping from another computer moves disks, software and
 * controller cards across.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Computer.Part;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.DataPath;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector;
using Lannoria.Network.Behavior;
using Lannoria.Network.Exception;
using Lannoria.Network.Connection;
using Lannoria.Network.Edge;
using Lannoria.Common;
using Lannoria.Product.Definition.Computer;
using Lannoria.Diagnostics;


namespace Lannoria.Network.Node.Device.Computer {
	/// <summary>
	/// A Desktop or Server computer
	/// </summary>
	[System.Serializable]
	public abstract class ComputerNode : CompoundConnectedDeviceNode {
		private Motherboard motherboard;
		private ProcessorNodeMap processorNodeMap;
		private MemoryNodeMap memoryNodeMap;
		private StorageControllerCardMap storageControllerCardMap;
		private HardDiskNodeMap hardDiskNodeMap;
		private TapeDriveNodeMap tapeDriveNodeMap;
		private OpticalNodeMap opticalNodeMap;
		private OSNodeMap osInstalled;
		private ISVNodeMap isvNodeMap;
		private DatabaseNodeMap databaseNodeMap;
        private OBDRNodeMap obdrNodeMap;

		private int occupiedSlots;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name">Name of node</param>
		protected ComputerNode( string name, CompoundConnectedNode parent )
			: base( name, parent ) {
			// The motherboard is set first, and the maps must exist before Processor.Add and
			// Memory.Add run, because those calls would otherwise dereference null fields.
			Motherboard = new Motherboard( "Motherboard:" + Name, this );
			ConstructorCommon( Motherboard );
			Processor.Add( new ProcessorNode( "Processor:" + Name, this ) );
			Memory.Add( new MemoryNode( "Memory:" + Name, this ) );
		}

		/// <summary>
		/// Constructor that requires a ComputeDevice definition: <code>computerDef</code>, a name and a parent node.
		/// </summary>
		/// <param name="computerDef">Computer definition.</param>
		/// <param name="name">Name of node</param>
		/// <param name="parent">Parent node</param>
		protected ComputerNode( ComputerDevice computerDef, string name, CompoundConnectedNode parent )
			: base( computerDef, name, parent ) {
			// The motherboard is built from the system board definition, and its maximum device
			// bandwidth is copied from the computer type's performance figures as a normalized
			// value.
			Motherboard = new Motherboard( computerDef.ComputerType.SystemBoard, this );
			Motherboard.Behavior.DeviceBandwidthMax.Normalized = computerDef.ComputerType.Performance.DeviceBandwidthMax.Normalized;
			ConstructorCommon( Motherboard );

			// Processor and memory come from the same system board definition and are named with
			// "@" followed by the name argument.
			ProcessorNode processorNode = new ProcessorNode( computerDef.ComputerType.SystemBoard.Processor, "Processor@" + name, this );

			Processor.Add( processorNode );

			MemoryNode memoryNode = new MemoryNode( computerDef.ComputerType.SystemBoard.RAM, "Memory@" + name, this );

			Memory.Add( memoryNode );
		}

		/// <summary>
		/// Creates every part map with this computer as its owner.
		/// </summary>
		private void ConstructorCommon( Motherboard motherboard ) {
			hardDiskNodeMap = new HardDiskNodeMap( this );
			tapeDriveNodeMap = new TapeDriveNodeMap( this );
			opticalNodeMap = new OpticalNodeMap( this );
			processorNodeMap = new ProcessorNodeMap( this );
			memoryNodeMap = new MemoryNodeMap( this );
			storageControllerCardMap = new StorageControllerCardMap( this );
			osInstalled = new OSNodeMap( this );
			databaseNodeMap = new DatabaseNodeMap( this );
            obdrNodeMap = new OBDRNodeMap(this);
            isvNodeMap = new ISVNodeMap( this );
		}

		public Motherboard Motherboard {
			get {
				return motherboard;
			}
			set {
				motherboard = value;
			}
		}

		/// <summary>
		/// Holds this Computer's Processor(s).
		/// </summary>
		public ProcessorNodeMap Processor {
			get {
				return processorNodeMap;
			}
		}

		public MemoryNodeMap Memory {
			get {
				return memoryNodeMap;
			}
		}

		public StorageControllerCardMap StorageControllerCards {
			get {
				return storageControllerCardMap;
			}
		}

		/// <summary>
		/// Holds this Computer's internal disc drives.
		/// </summary>
		public HardDiskNodeMap HardDiskInternal {
			get {
				return hardDiskNodeMap;
			}
		}

		/// <summary>
		/// Holds this Computer's internal tape drives.
		/// </summary>
		public TapeDriveNodeMap TapeDriveInternal {
			get {
				return tapeDriveNodeMap;
			}
		}

		public OpticalNodeMap Optical {
			get {
				return opticalNodeMap;
			}
		}

		/// <summary>
		/// Returns single OSNode.  Throws exception if more than 1 OS is present.
		/// </summary>
		public OSNode OSActive {
			// Throws ExceptionNode unless the map holds exactly one OS; in that case it returns
			// the first node the map enumerates. OS and OSInstalled return the same map.
			get {
				if( OS.Count != 1 ) {
					throw new ExceptionNode( "Unable to handle more than 1 OS on computer [" + Name + "]" );
				}
				foreach( OSNode node in OSInstalled ) {
					return node;
				}

				throw new ExceptionNode( "Unable to handle more than 1 OS on computer [" + Name + "]" );
			}
		}

		public OSNodeMap OSInstalled {
			get {
				return osInstalled;
			}
		}

        [System.Obsolete("Use OSInstalled or OSActive instead")]
        public OSNodeMap OS
        {
            get{ return osInstalled; }
        }

		public ISVNodeMap ISV {
			get {
				return isvNodeMap;
			}
		}

		public DatabaseNodeMap Database {
			get {
				return databaseNodeMap;
			}
		}

        public OBDRNodeMap OBDR
        {
            get { return obdrNodeMap; }
        }

		public int OccupiedSlots {
			get {
				return occupiedSlots;
			}
			set {
				occupiedSlots = value;
			}
		}

		/// <summary>
		/// Handler that connects subnode to the Computer
		/// </summary>
		/// <param name="subNode"></param>
		protected override void OnAddPending( ConnectedNode subNode ) {
			// Processors and memory are linked directly to the motherboard; an empty edge array
			// from HelperConnection aborts the add with ExceptionNode.
			if ( ( subNode is ProcessorNode ) || ( subNode is MemoryNode ) ) {
				// Automatically connect ProcessorNode, MemoryNode to Motherboard
				HelperConnection hc = new HelperConnection();
				Edge.Edge[] edge = hc.Execute( Motherboard, subNode, this );
				if ( edge.Length <= 0 ) {
					throw new ExceptionNode( "Unable to add node " + subNode.Name );
				}
			}
			else if ( ( subNode is HardDiskNode ) || ( subNode is TapeDriveNode ) ) {
				// A drive with no connectors is rejected first. Each disk or tape drive added then
				// gets a new SCSI_VHDCI male connector on the motherboard's internal list before
				// the connection is tried, so the motherboard gains one connector per drive.
				ConnectedNode storageNode = subNode;
				if ( storageNode.Connectors.Length <= 0 ) {
					throw new ExceptionNode( "The node has to be ConnectedNode in order to connect" );
				}

				// Create a dynamic IntConnector on motherboard
				Connector.Connector globalMale = FactoryConnector.Instance().CreateMale( Motherboard, EnumPhysicalConnector.SCSI_VHDCI );
				Motherboard.ConnectorInternalList.Add( globalMale );

				HelperConnection hc = new HelperConnection();
				Edge.Edge[] edge = hc.Execute( Motherboard, subNode, this );
				if ( edge.Length <= 0 ) {
					throw new ExceptionNode( "Unable to add node " + subNode.Name );
				}
			}
			else if ( subNode is StorageControllerCard ) {
				// The card is joined to the motherboard through its SystemBusConnector only.
				StorageControllerCard hba = subNode as StorageControllerCard;
				HelperConnection hc = new HelperConnection();
				Edge.Edge[] edge = hc.Execute( Motherboard, hba.SystemBusConnector, this );
				if ( edge.Length <= 0 ) {
					throw new ExceptionNode( "Unable to connected hba node " + subNode.Name );
				}
			}
			else {
				// Any other kind of connected node is refused here, before base.OnAddPending runs.
				throw new ExceptionNode( "Device not recognized" );
			}

			// Calls the ConnectedNode hook of CompoundConnectedNode once the connection has been
			// made.
			base.OnAddPending( subNode );
		}

		protected override void OnAddPending(AssociatedNode subNode) {
            // Adding an OS empties the installed-OS map first, so the new OS replaces any earlier
            // one and OSActive's single-OS rule keeps holding.
            if ((!(subNode is ISVNode))
                && (!(subNode is ApplicationNode))
                && (subNode is OSNode)) {

                OS.Clear();
            }

			base.OnAddPending( subNode );
		}

		/// <summary>
		/// Built anew on each read; this list is what CompoundConnectedNode walks for
		/// initialization, evaluation, events, connectors and XML snapshots.
		/// </summary>
		public override Node[] SubNodes {
			get {
				NodeArray node = new NodeArray();

				node.Add( Motherboard );
				node.Add( Processor );
				node.Add( Memory );
				node.Add( StorageControllerCards );
				node.Add( HardDiskInternal );
				node.Add( TapeDriveInternal );
				node.Add( OS );
				node.Add( ISV );
				node.Add( Database );
				node.Add( OBDR );

				return node.ToArray();
			}
		}

		/// <summary>
		/// Computer definition.
		/// </summary>
		public ComputerDevice DeviceDefinition {
			// Returns null when the stored definition is not a ComputerDevice. This property hides
			// the base one, so code holding a CompoundConnectedDeviceNode reference sees the
			// untyped definition.
			get {
				return base.DeviceDefinition as ComputerDevice;
			}
			set {
				base.DeviceDefinition = value;
			}
		}

		/// <summary>
		/// Handler for swapping.
		/// </summary>
		/// <param name="n">Source node.</param>
		protected override void OnSwapFrom( Node n ) {
			// Swapping from anything other than a computer does nothing, and base.OnSwapFrom is
			// not called either.
			if ( !( n is ComputerNode ) ) {
				return;
			}

			// Cast the Node to a Computer for access to the correct collections
			ComputerNode computer = ( ComputerNode )n;

			// Each moved collection is added here and then cleared on the source, so afterwards no
			// disk or software node is held by both computers.
			HardDiskInternal.Add( computer.HardDiskInternal );
			computer.HardDiskInternal.Clear();

			ISV.Add( computer.ISV );
			computer.ISV.Clear();

			// A card is still linked to the source's motherboard; that link is dropped so adding
			// the card here links it to this motherboard. Its peripheral links stay.
			foreach ( StorageControllerCard card in computer.StorageControllerCards ) {
				if ( card.SystemBusConnector.IsConnected ) {
					card.SystemBusConnector.Edge.DisConnect();
				}
			}
			StorageControllerCards.Add( computer.StorageControllerCards );
			computer.StorageControllerCards.Clear();

			// The slot count is copied over, replacing this computer's own value.
			OccupiedSlots = computer.OccupiedSlots;

			// Call the parent version of this method.
			base.OnSwapFrom( computer );
		}
	}
}
