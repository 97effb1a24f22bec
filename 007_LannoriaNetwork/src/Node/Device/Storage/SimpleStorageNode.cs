/*
 * Base for single-ended storage devices that each carry one external connector, a volume map and
 * an average usage bandwidth. The chosen constructor decides the connector: female SCSI VHDCI by
 * default, an explicit type and gender, or the definition's external interface. When this node
 * replaces a tape drive, the tape's volumes and average usage move here.
 */
using System;
using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Network.Behavior;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector;
using Lannoria.Network.Exception;
using Lannoria.Network.Match;
using Lannoria.Network.Node.Device.Chip;
using Lannoria.Network.Node.Volume;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Network.Node.Device.Storage
{
    [Serializable]
    public abstract class SimpleStorageNode : SingleEndedDeviceNode, StorageNode
    {
        protected SimpleStorageNode(string name, CompoundConnectedNode parent) : base(name, parent)
        {
            this.ExternalConnector = FactoryConnector.Instance().Create(this, Connector.EnumPhysicalConnector.SCSI_VHDCI, Connector.EnumGender.Female);
        }
        protected SimpleStorageNode(string name, CompoundConnectedNode parent, EnumPhysicalConnector connectorType, EnumGender connectorGender) : base(name, parent)
        {
            this.ExternalConnector = FactoryConnector.Instance().Create(this, connectorType, connectorGender);
        }
        protected SimpleStorageNode(StorageDevice storageDefinition, string name, CompoundConnectedNode parent)
            : base(storageDefinition, name, parent)
        {
            this.ExternalConnector = FactoryConnector.Instance().Create(this, storageDefinition.ExternalInterface);
        }



        public VolumeMap Volumes
        {
            get { return volumeMap; }
        }
        public virtual Connector.Connector ExternalConnector
        {
            get { return externalConnector; }
            set { externalConnector = value; }
        }
        public Bandwidth AverageUsage
        {
            get { return averageUsage; }
            set { averageUsage = value; }
        }

        /// <summary>
        /// Each volume of the old tape is reparented to this node; the old list is cleared after
        /// the loop, and the usage value is copied. Non-tape nodes are only traced, and
        /// base.OnSwapFrom is not called for them.
        /// </summary>
        protected override void OnSwapFrom(Node oldNode)
        {
            if (oldNode is TapeDriveNode)
            {
                TapeDriveNode oldTape = (TapeDriveNode)oldNode;                
                foreach (VolumeNode volume in oldTape.Volumes)
                {
                    volume.Parent = this;
                    this.Volumes.Add(volume);
                }
                oldTape.Volumes.Clear();
                // Only the normalized value is copied, so this node keeps its own Bandwidth
                // object.
                this.AverageUsage.Normalized = oldTape.AverageUsage.Normalized;

                base.OnSwapFrom(oldNode);
            }
            else
            {
                Trace.WriteLine(this.GetType().Name + " - Does not support swapping with devices other than tapedrive", TraceLevel.Error);
            }
        }

        /// <summary>
        /// Reads the virtual ExternalConnector, so a subclass that overrides that property changes
        /// what is listed here.
        /// </summary>
        public override Connector.Connector[] Connectors
        {
            get
            {
                ConnectorList list = new ConnectorList();
                list.Add(this.ExternalConnector);
                return list.ToArray();
            }
        }

        private Connector.Connector externalConnector;
        private VolumeMap volumeMap = new VolumeMap();
        /// <summary>
        /// Starts at zero and changes only through the setter or a swap from a tape drive.
        /// </summary>
        private Bandwidth averageUsage = new Bandwidth(0, Multiplier.Giga, Multiplier.Second);
    }
}
