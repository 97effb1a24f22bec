/*
 * Tape drive node with a pre-emptive behavior; when a tape definition is given, it sets the
 * behavior's maximum bandwidth. After this drive replaces another tape drive, it takes over that
 * drive's volumes and its connections.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Network.Behavior;
using Lannoria.Network.Connection;
using Lannoria.Network.Match;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Network.Node.Device.Storage
{
    [Serializable]
    public class TapeDriveNode : SimpleStorageNode
    {
        public TapeDriveNode(string name, CompoundConnectedNode parent) : base(name, parent)
        {
            this.Behavior = new PreEmptiveBehavior("Behavior:" + this.Name, this);
        }
        public TapeDriveNode(string name, CompoundConnectedNode parent, Connector.EnumPhysicalConnector connectorType, Connector.EnumGender gender) : base(name, parent, connectorType, gender)
        {
            this.Behavior = new PreEmptiveBehavior("Behavior:" + this.Name, this);
        }
        public TapeDriveNode(TapeDrive tapeDefinition, string name, CompoundConnectedNode parent) : base(tapeDefinition, name, parent)
        {
            this.Behavior = new PreEmptiveBehavior("Behavior:" + this.Name, this);
            this.Behavior.DeviceBandwidthMax.Normalized = tapeDefinition.Performance.DeviceBandwidthMax.Normalized;
        }

        public new TapeDrive DeviceDefinition
        {
            get { return (TapeDrive)base.DeviceDefinition; }
            set { base.DeviceDefinition = value; }
        }

        /// <summary>
        /// Volumes move to this drive first, then the connections. A NearlineStoragePlaceholder
        /// goes through TapeDriveConnectorSwapper with the old drive's parent; any other tape drive
        /// goes through ConnectorSwapper. Non-tape nodes are only traced, and base.OnPostSwapFrom
        /// is not called for them.
        /// </summary>
        protected override void OnPostSwapFrom(Node oldNode)
        {
            if (oldNode is TapeDriveNode)
            {
                // Both casts refer to the same object; the SimpleConnectedNode view is the one
                // passed to the swappers and the base step.
                SimpleConnectedNode oldTape = (SimpleConnectedNode)oldNode;
                {
                    TapeDriveNode oldTapeDriveNode = (TapeDriveNode)oldNode;
                    foreach (Volume.VolumeNode volume in oldTapeDriveNode.Volumes)
                    {
                        volume.Parent = this;
                        this.Volumes.Add(volume);
                    }
                    // The list is cleared after the loop so the collection is not changed while it
                    // is enumerated.
                    oldTapeDriveNode.Volumes.Clear();
                }

                // The parent is read before base.OnPostSwapFrom runs and is used only by the
                // placeholder path.
                CompoundConnectedNode parent = oldNode.Parent;
                if (oldNode is NearlineStoragePlaceholder)
                {
                    TapeDriveConnectorSwapper swapper = new TapeDriveConnectorSwapper();
                    swapper.Execute(oldTape, this, parent);
                }
                else
                {
                    // A real tape drive hands each of its links over to an open connector of the
                    // same kind on this drive.
                    new ConnectorSwapper().Execute(oldTape, this);
                }

                base.OnPostSwapFrom(oldTape);
            }
            else
            {
                Trace.WriteLine(this.GetType().Name + " - Does not support swapping with devices other than tapedrive", TraceLevel.Error);
            }
        }

        public new PreEmptiveBehavior Behavior
        {
            get { return (PreEmptiveBehavior)base.Behavior; }
            set { base.Behavior = value; }
        }
    }
}
