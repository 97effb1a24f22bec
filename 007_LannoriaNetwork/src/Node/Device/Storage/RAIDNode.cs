/*
 * Models a RAID array as a compound storage node built around a controller chip. A virtual hard
 * disk is connected to the controller at construction and carries the array's volumes, so this
 * node's Volumes is that disk's volume map. Physical hard disks added as sub nodes must link to
 * the controller's storage connectors, or the add throws. SubNodes reports the physical disks, the
 * virtual disk and the controller.
 */
using System;

using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Network.Collection;
using Lannoria.Network.Connection;
using Lannoria.Network.Exception;
using Lannoria.Network.Node.Device.Chip;
using Lannoria.Network.Node.Volume;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Network.Node.Device.Storage
{
    using Network = Lannoria.Network;
    [Serializable]
    public class RAIDNode : CompoundStorageNode
    {
        /// <summary>
        /// A single static instance shared by every RAID node: double.MaxValue with the Giga
        /// multiplier, returned by MAX_SIZE as the same object each time.
        /// </summary>
        static private Data max_size = new Data(double.MaxValue, Lannoria.Common.Quantity.Multiplier.Giga);
        public static Data MAX_SIZE
        {
            get { return max_size; }
        }

        public RAIDNode(string name, CompoundConnectedNode parent) : base(name, parent)
        {
            // As in the definition-based constructor, the controller uses this RAID node as its
            // parent.
            this.RAIDController = new RAIDControllerChip("RAIDControllerChip:" + name, this);
            this.ConstructorCommon();
        }
        /// <summary>
        /// The controller is created before ConstructorCommon because that step connects the
        /// virtual disk to the controller's storage connectors.
        /// </summary>
        public RAIDNode(RAID raidDef, string name, CompoundConnectedNode parent) : base(raidDef, name, parent)
        {
            this.RAIDController = new RAIDControllerChip(raidDef, "RAIDControllerChip:" + name, this);
            this.ConstructorCommon();
        }

        /// <summary>
        /// Builds the disk map and the virtual disk, then links the virtual disk to every storage
        /// connector of the controller. RAIDController must already be set, or this step cannot
        /// run.
        /// </summary>
        private void ConstructorCommon()
        {
            this.HardDisks = new HardDiskNodeMap(this);
            this.VirtualHardDisk = new HardDiskNode("HDVirtual:" + this.Name, this);

            HelperConnection helper = new HelperConnection();
            helper.Execute(this.VirtualHardDisk, this.RAIDController.ConnectorStorageDevices.ToArray(), this);
        }

        public new RAID DeviceDefinition
        {
            get { return (RAID)base.DeviceDefinition; }
            set { base.DeviceDefinition = value; }
        }
        public Network.Node.Device.Chip.RAIDControllerChip RAIDController
        {
            get { return raidController; }
            set { raidController = value; }
        }
        public HardDiskNodeMap HardDisks
        {
            get { return harddisks; }
            set { harddisks = value; }
        }
        public HardDiskNode VirtualHardDisk
        {
            get { return virtualHardDisk; }
            set { virtualHardDisk = value; }
        }
        /// <summary>
        /// Volumes belong to the virtual disk, not to this node or to the physical disks, and this
        /// getter reflects any replacement of VirtualHardDisk.
        /// </summary>
        public override VolumeMap Volumes
        {
            get { return this.VirtualHardDisk.Volumes; }
        }
        /// <summary>
        /// Defaults to false; this class only stores the value.
        /// </summary>
        public bool IsShared
        {
            get { return this.isShared; }
            set { this.isShared = value; }
        }

        /// <summary>
        /// A hard disk is linked to the controller's storage connectors. When no edge results,
        /// ExceptionConnector is thrown before base.OnAddPending is reached. Any other sub node
        /// type goes straight to the base step.
        /// </summary>
        protected override void OnAddPending(ConnectedNode subNode)
        {
            if (subNode is HardDiskNode)
            {
                HardDiskNode disk = (subNode as HardDiskNode);
                HelperConnection helper = new HelperConnection();
                Network.Edge.Edge[] edges = helper.Execute(this.RAIDController.ConnectorStorageDevices.ToArray(), disk.Connectors, this);
                if (edges.Length <= 0)
                {
                    throw new ExceptionConnector("Unable to connect " + subNode.Name + " to " + this.RAIDController.Name);
                }
            }
            base.OnAddPending(subNode);
        }

        public override Node[] SubNodes
        {
            get
            {
                NodeArray nodeList = new NodeArray();
                nodeList.Add(this.HardDisks);
                nodeList.Add(this.VirtualHardDisk);
                nodeList.Add(this.RAIDController);
                return nodeList.ToArray();

            }
        }

        private RAIDControllerChip raidController;
        private HardDiskNodeMap harddisks;
        private HardDiskNode virtualHardDisk;
        private bool isShared = false;
    }
}
