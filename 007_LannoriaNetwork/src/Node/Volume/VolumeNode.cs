/*
 * Models a storage volume on a device, holding a name, GUID, parent node, maximum and used sizes,
 * a shared flag, annual modification and growth rates, and a workload. Each public constructor
 * takes a specific device type and casts it to ConnectedNode before calling one of the two private
 * constructors. A RAID parent is replaced by its virtual hard disk. Remaining space is not stored
 * but worked out again on each read.
 */
using System;
using Lannoria.Network.Node.Workload;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Common.Quantity;

namespace Lannoria.Network.Node.Volume
{
    [Serializable()]
    public class VolumeNode
    {
        private string			name;
        /// <summary>
        /// Every constructor chain reaches the private two-argument constructor, which assigns a
        /// new GUID, so this initial value is always replaced.
        /// </summary>
        private Guid            guid =Guid.NewGuid();
        private ConnectedNode	parent;

        private Data			maxSize    = new Data(0.0,Multiplier.Giga);
        private Data			usedSize   = new Data(0.0);
        /// <summary>
        /// This single instance is overwritten and returned on each read of RemainingSize.
        /// </summary>
        private Data			remainingSize = new Data();

        bool					shared = false;

        private Data			modificationRateAnnual = new Data();
        private Data			growthRateAnnual = new Data();
        private WorkloadNode	workload;

        private VolumeNode(string name, ConnectedNode parent)
        {
            Name=name;
            Parent=parent;
            GUID=Guid.NewGuid();
            // Every volume starts with a file-and-print workload; callers can replace it through
            // WorkLoad.
            WorkLoad=new WorkloadNode(EnumWorkload.FileAndPrint, null);
        }

        /// <summary>
        /// Runs the two-argument constructor first, then replaces the zero size defaults with the
        /// given sizes.
        /// </summary>
        private VolumeNode(string name, Data maxSize, Data usedSize, ConnectedNode parent):this(name,parent)
        {
            this.maxSize = maxSize;
            this.usedSize = usedSize;
        }

        public VolumeNode(string name, TapeDriveNode parent):this(name,(ConnectedNode)parent)
        {
        }

        public VolumeNode(string name, HardDiskNode parent):this(name,(ConnectedNode)parent)
        {
        }

        /// <summary>
        /// The volume attaches to the array's VirtualHardDisk, so Parent returns that disk and not
        /// the RAIDNode.
        /// </summary>
        public VolumeNode(string name, RAIDNode parent):this(name,(ConnectedNode)parent.VirtualHardDisk)
        {
        }
        public VolumeNode(string name, Data maxSize, Data usedSize, TapeDriveNode parent):this(name, maxSize, usedSize,(ConnectedNode)parent)
        {
        }
        public VolumeNode(string name, Data maxSize, Data usedSize, HardDiskNode parent):this(name, maxSize, usedSize,(ConnectedNode)parent)
        {
        }
        public VolumeNode(string name, Data maxSize, Data usedSize, RAIDNode parent):this(name, maxSize, usedSize,(ConnectedNode)parent.VirtualHardDisk)
        {
        }
        public VolumeNode(string name, Data maxSize, Data usedSize, SimpleStorageNode parent):this(name, maxSize, usedSize,(ConnectedNode)parent)
        {
        }

         public string Name
         {
             get {return name;}
             set {name=value;}
        }

         public Guid GUID
         {
             get { return guid;}
             set { guid = value;}
         }

        /// <summary>
        /// Read-only, so the maximum size can only be set when the volume is constructed.
        /// </summary>
        public Data MaxSize
        {
            get { return maxSize;}
        }

        public Data UsedSize
        {
            get { return usedSize;}
        }

        public Data RemainingSize
        {
	         // Subtracts the normalized sizes. For example, a maximum of 100 and a used size of 40
	         // in the same unit give 60.
	         get { remainingSize.Normalized = MaxSize.Normalized - UsedSize.Normalized; return remainingSize;}
        }

        public bool Shared
        {
            get { return shared;}
            set { shared = value;}
        }

        public ConnectedNode Parent
        {
            get { return parent;}
            set { parent=value;}
        }

        public Data ModificationRateAnnual
        {
            get { return modificationRateAnnual;}
            set { modificationRateAnnual = value;}
        }

        public Data GrowthRateAnnual
        {
            get { return growthRateAnnual;}
            set { growthRateAnnual = value;}
        }

        public WorkloadNode WorkLoad
        {
            get { return workload;}
            set { workload = value;}
        }

        public override String ToString()
        {
            // With a parent, the result is "name : parentName"; without one, it is just the name.
            if (Parent!=null)
                return Name+" : "+Parent.Name;
            else
                return Name;
        }
    } // class VolumeNode
} // namespace Volume
