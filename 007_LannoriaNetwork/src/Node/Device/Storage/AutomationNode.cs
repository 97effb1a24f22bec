/*
 * Models a tape or optical automation library as a compound storage node that holds tape drives,
 * optical drives, FC bridges and one robot. Construction builds the four collections and at once
 * adds a first tape drive. The drive factories build nodes from the automation definition's drive
 * info, or name-only nodes when IsPlaceholder is set. When a drive is about to be added and the
 * definition is not direct SCSI, OnAddPending wires it to a bridge's SCSI ports and creates a
 * bridge when the existing ones cannot take it. The node's outward connectors are then the
 * bridges' FC ports, or the drives' own connectors when the definition is direct SCSI.
 */
using System;

using Lannoria.Collection;
using Lannoria.Diagnostics;
using Lannoria.Network.Collection;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;
using Lannoria.Network.Edge;
using Lannoria.Network.Exception;
using Lannoria.Network.Match;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.Volume;
using Lannoria.Product.Definition.Network;
using Lannoria.Product.Definition.Storage;
using NewOption = Lannoria.Product.Definition.Storage.Options.NewOption;
using Lannoria.Product.Manager;

namespace Lannoria.Network.Node.Device.Storage
{
    [Serializable]
    public class AutomationNode : CompoundStorageNode
    {
        public AutomationNode(string name, CompoundConnectedNode parent) : base(name, parent)
        {
            ConstructorCommon();
        }
        public AutomationNode(Automation amDef, string name, CompoundConnectedNode parent) : base(amDef, name, parent)
        {
            ConstructorCommon();
        }

        /// <summary>
        /// Order matters here: NewTapeDrive reads TapeDrives.Count and adds to the map, so every
        /// map must exist first. Each automation therefore starts with one tape drive. For a
        /// non-placeholder, construction throws ExceptionNode when the definition's maximum drive
        /// count is zero or its automation type lists no tape drive.
        /// </summary>
        private void ConstructorCommon()
        {
            tapedrives = new TapeDriveNodeMap(this);
            opticals = new OpticalNodeMap(this);
            bridges = new BridgeNodeMap(this);
            robot = new RobotNode(this);

            NewTapeDrive(true);
        }

        public new Automation DeviceDefinition
        {
            get { return (Automation)base.DeviceDefinition; }
            set { base.DeviceDefinition = value; }
        }
        public RobotNode Robot
        {
            get { return robot; }
            set { robot = value; }
        }
        public OpticalNodeMap Opticals
        {
            get { return opticals; }
        }
        public TapeDriveNodeMap TapeDrives
        {
            get { return tapedrives; }
        }
        public BridgeNodeMap Bridges
        {
            get { return bridges; }
        }
        /// <summary>
        /// One kit per four drives, with tape and optical drives counted together and the result
        /// rounded up: 5 tapes and 2 opticals give ceil(7 / 4.0) = 2. The count is zero when the
        /// definition offers no drive upgrade kit option.
        /// </summary>
        public int DriveClusterKitCount
        {
            get
            {
                if (DriveClusterKitDefinition != null)
                {
                    return (int)Math.Ceiling((TapeDrives.Count + Opticals.Count) / 4.0);
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Returns the product of the first new option of type DriveUpgradeKit, or null when the
        /// definition lists none.
        /// </summary>
        public Lannoria.Product.Definition.ProductType DriveClusterKitDefinition
        {
            get
            {
                foreach (NewOption item in this.DeviceDefinition.Options.New)
                {
                    if (item.Type == NewOption.EnumNewOptionType.DriveUpgradeKit)
                    {
                        return item.ProductDefinition;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Builds a tape drive holding one volume named "Volume" and registers it in TapeDrives
        /// only when add is true; the built node is returned either way.
        /// </summary>
        public TapeDriveNode NewTapeDrive(bool add)
        {
            // The count is taken before the add, so it is the zero-based index used in the name:
            // with two drives present, the new one is named "<product name>(2)". With add false
            // the map does not grow, so repeated calls reuse the same index and never reach the
            // limit.
            int count = TapeDrives.Count;

            // Placeholders skip the maximum check entirely; real automations throw once TapeDrives
            // holds MaximumDriveCount drives.
            if (!this.IsPlaceholder && TapeDrives.Count >= this.DeviceDefinition.DriveInfo.MaximumDriveCount)
            {
                throw new ExceptionNode("Cannot add more than " + this.DeviceDefinition.DriveInfo.MaximumDriveCount + " drives." + "Current count is " + TapeDrives.Count);
            }

            if (this.IsPlaceholder)
            {
                TapeDriveNode tapeDrive = new TapeDriveNode("Tape [Placeholder(" + count + ")]", this);
                VolumeNode volume = new VolumeNode("Volume", tapeDrive);
                tapeDrive.Volumes.Add(volume);

                if (add)
                {
                    TapeDrives.Add(tapeDrive);
                }

                return tapeDrive;
            }

            // Only the first tape definition of the automation type is used, because the loop
            // returns on its first pass. An empty list falls through to the throw below.
            foreach (TapeDrive novaDrive in DeviceDefinition.DriveInfo.AutomationType.Tapes)
            {
                TapeDriveNode node = new TapeDriveNode(novaDrive, novaDrive.ProductType.Name + "(" + count + ")", this);
                VolumeNode volume = new VolumeNode("Volume", node);
                node.Volumes.Add(volume);
                if (add)
                {
                    TapeDrives.Add(node);
                }

                return node;
            }

            throw new ExceptionNode("No Tape Drive Created");
        }
        /// <summary>
        /// Follows the same pattern as NewTapeDrive, with three differences: the maximum check also
        /// applies to placeholders, optical nodes get no volume, and the name carries no index.
        /// MaximumDriveCount is compared against Opticals.Count alone.
        /// </summary>
        public OpticalNode NewOpticalDrive(bool add)
        {
            if (Opticals.Count >= this.DeviceDefinition.DriveInfo.MaximumDriveCount)
            {
                throw new ExceptionNode("Cannot add more than " + this.DeviceDefinition.DriveInfo.MaximumDriveCount + " drives." + "Current count is " + Opticals.Count);
            }

            if (this.IsPlaceholder)
            {
                OpticalNode optical = new OpticalNode("Optical [Placeholder]", this);

                if (add)
                {
                    Opticals.Add(optical);
                }

                return optical;
            }

            foreach (Optical novaOptical in this.DeviceDefinition.DriveInfo.AutomationType.Opticals)
            {
                OpticalNode node = new OpticalNode(novaOptical, novaOptical.ProductType.Name, this);
                if (add)
                {
                    Opticals.Add(node);
                }
                return node;
            }

            throw new ExceptionNode("No Optical Drive Created");
        }
        /// <summary>
        /// Creates the bridge named by the definition's first embedded FC router entry, looked up
        /// by name in the device manager. Throws ExceptionNode for placeholders or when no router
        /// is listed. The cast throws if the product found under that name is not a Bridge.
        /// </summary>
        public BridgeNode NewBridge(bool add)
        {
            if (this.IsPlaceholder)
            {
                throw new ExceptionNode("No Bridges on place holders");
            }

            if (this.DeviceDefinition.arrEmbeddedFCRouter.Count <= 0)
            {
                throw new ExceptionNode("No Bridge Created");
            }

            string bridgeId = this.DeviceDefinition.arrEmbeddedFCRouter[0].Bridge;
            Bridge b = (Bridge)ManagerDevice.Instance().FindByName(bridgeId);
            BridgeNode bridgeNode = new BridgeNode(b, "Bridge", this);
            
            if (add)
            {
                Bridges.Add(bridgeNode);
            }
            
            return bridgeNode;
        }

        /// <summary>
        /// Calls the single-drive factory count times and collects the results in a new map that
        /// has no owner; a count of zero or less gives an empty map. If a call throws part way,
        /// drives already added with add true stay in TapeDrives.
        /// </summary>
        public TapeDriveNodeMap NewTapeDrive(int count, bool add)
        {
            TapeDriveNodeMap node = new TapeDriveNodeMap();
            for (int i = 0; i < count; i++)
            {
                TapeDriveNode drive = NewTapeDrive(add);
                node.Add(drive);
            }
            return node;
        }
        public OpticalNodeMap NewOpticalDrive(int count, bool add)
        {
            OpticalNodeMap node = new OpticalNodeMap();
            for (int i = 0; i < count; i++)
            {
                OpticalNode drive = NewOpticalDrive(add);
                node.Add(drive);
            }
            return node;
        }
        public BridgeNodeMap NewBridge(int count, bool add)
        {
            BridgeNodeMap node = new BridgeNodeMap();
            for (int i = 0; i < count; i++)
            {
                BridgeNode bridge = NewBridge(add);
                node.Add(bridge);
            }
            return node;
        }
        
        /// <summary>
        /// For a tape or optical drive on a definition without direct SCSI, first tries to connect
        /// the drive to the SCSI ports of the existing bridges. If that makes no edge, one new
        /// bridge is added, up to EmbeddedFCRouter.MaximumCards, and the connection is retried;
        /// failing either way throws ExceptionNode. A successful bridge link returns before
        /// base.OnAddPending, which otherwise runs for direct SCSI drives and for every other sub
        /// node type.
        /// </summary>
        protected override void OnAddPending(ConnectedNode subNode)
        {
            if (subNode is TapeDriveNode || subNode is OpticalNode)
            {
                if (!this.DeviceDefinition.IsDirectSCSIConnect)
                {
                    Connector.Connector[] locals = this.FindBridgeConnectors(Connector.Family.EnumConnectorFamily.SCSI);
                    Edge.Edge[] edges = new HelperConnection().Execute(subNode, locals, this);
                    if (edges.Length > 0)
                    {
                        return;
                    }

                    if (this.Bridges.Count >= this.DeviceDefinition.EmbeddedFCRouter.MaximumCards)
                    {
                        throw new ExceptionNode(this.GetType().Name + " could not add a tape drive, because existing bridges do not have enough connectors to connect new tapedrive and no new bridges can be added to this automation");
                    }

                    // NewBridge(true) puts the bridge into Bridges, so the fresh
                    // FindBridgeConnectors call below includes its SCSI ports.
                    this.NewBridge(true);
                    locals = this.FindBridgeConnectors(Connector.Family.EnumConnectorFamily.SCSI);
                    edges = new HelperConnection().Execute(subNode, locals, this);
                    if (edges.Length > 0)
                    {
                        Trace.WriteLine(this.GetType().Name + " - Added Bridge", TraceLevel.Verbose);
                        return;
                    }
                    else
                    {
                        throw new ExceptionNode(this.GetType().Name + " could not add a tape drive");
                    }
                }
                else if (this.DeviceDefinition.IsDirectSCSIConnect)
                {
                    Trace.WriteLine(this.GetType().Name + " - Tape Drive Added", TraceLevel.Verbose);
                }
            }
            base.OnAddPending(subNode);
        }
        /// <summary>
        /// A tape drive being replaced by this automation hands its volumes over to the first tape
        /// drive here.
        /// </summary>
        protected override void OnSwapFrom(Node oldNode)
        {
            if (oldNode is TapeDriveNode)
            {
                if (this.TapeDrives.Count == 0)
                {
                    throw new ExceptionNode("No tape drives present in [" + this.DeviceDefinition.ProductType.DisplayName +"]");
                }

                TapeDriveNode oldTape = (TapeDriveNode)oldNode;
                foreach (VolumeNode volume in oldTape.Volumes)
                {
                    foreach (TapeDriveNode newTape in this.TapeDrives)
                    {
                        volume.Parent = newTape;
                        newTape.Volumes.Add(volume);
                        break;
                    }
                }
                // The list is cleared after the loop, not inside it, so the collection being
                // enumerated is not changed mid-iteration.
                oldTape.Volumes.Clear();

                // The parent is read before base.OnSwapFrom runs; the swapper moves the old
                // drive's connections onto this automation within that parent.
                CompoundConnectedNode parent = oldNode.Parent;
                TapeDriveConnectorSwapper swapper = new TapeDriveConnectorSwapper();
                swapper.Execute(oldTape, this, parent);

                base.OnSwapFrom(oldTape);
            }
            else
            {
                // Other node types are only traced: nothing moves and base.OnSwapFrom is not
                // called.
                Trace.WriteLine(this.GetType().Name + " - Does not support swapping with devices other than tapedrive", TraceLevel.Error);
            }
        }
        /// <summary>
        /// Direct SCSI exposes the connectors of every tape and optical drive. Otherwise only the
        /// bridges' FC ports are exposed, so an automation without bridges returns an empty array.
        /// </summary>
        public override Connector.Connector[] Connectors
        {
            get
            {
                if (this.DeviceDefinition.IsDirectSCSIConnect)
                {
                    return this.FindDriveConnectors();
                }
                else
                {
                    return this.FindBridgeConnectors(Connector.Family.EnumConnectorFamily.FC);
                }
            }
        }

        private Connector.Connector[] FindDriveConnectors()
        {
            ConnectorList list = new ConnectorList();
            foreach (TapeDriveNode drive in this.TapeDrives)
            {
                list.Add(drive.Connectors);
            }

            foreach (OpticalNode drive in this.Opticals)
            {
                list.Add(drive.Connectors);
            }
            return list.ToArray();
        }
        /// <summary>
        /// Collects the ports of one family from each bridge. SCSI ports serve the drives inside
        /// the automation, and FC ports form the outward Connectors.
        /// </summary>
        private Connector.Connector[] FindBridgeConnectors(Connector.Family.EnumConnectorFamily family)
        {
            ConnectorList list = new ConnectorList();
            foreach (BridgeNode bridge in this.Bridges)
            {
                Trace.WriteLine(this.GetType().Name + " - It is very unfortunate that xml does not support internal and external connectors for bridges", TraceLevel.Verbose);
                list.Add(bridge.Ports[family]);
            }
            return list.ToArray();
        }

        /// <summary>
        /// A new array is built on each read, in the order opticals, tape drives, bridges, robot.
        /// </summary>
        public override Node[] SubNodes
        {
            get
            {
                NodeArray nodeList = new NodeArray();
                nodeList.Add(this.Opticals);
                nodeList.Add(this.TapeDrives);
                nodeList.Add(this.Bridges);
                nodeList.Add(this.Robot);
                return nodeList.ToArray();

            }
        }

        private RobotNode robot;
        private OpticalNodeMap opticals;
        private TapeDriveNodeMap tapedrives;
        private BridgeNodeMap bridges;
    }
}
