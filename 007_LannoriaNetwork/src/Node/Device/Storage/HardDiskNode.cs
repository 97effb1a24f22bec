/*
 * Hard disk storage node with an interleaved behavior; when a disk definition is given, it sets
 * the behavior's maximum device bandwidth.
 */
using System;

using Lannoria.Network.Behavior;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node.Volume;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Network.Node.Device.Storage
{
    [Serializable]
    public class HardDiskNode : SimpleStorageNode
    {
        public HardDiskNode(string name, CompoundConnectedNode parent) : base(name, parent)
        {
            // The behavior is created after the base constructor has run, so Name is already set
            // for its label.
            Behavior = new InterLeaveBehavior("Behavior:" + Name, this);
        }
        public HardDiskNode(HardDisk HDdef, string name, CompoundConnectedNode parent) : base(HDdef, name, parent)
        {
            Behavior = new InterLeaveBehavior("Behavior:" + Name, this);
            // Only the normalized value is copied into the behavior's own bandwidth object; the
            // definition's object is not shared.
            Behavior.DeviceBandwidthMax.Normalized = HDdef.Performance.DeviceBandwidthMax.Normalized;
        }
        public new InterLeaveBehavior Behavior
        {
            get { return (InterLeaveBehavior)base.Behavior; }
            set { base.Behavior = value; }
        }
        public new HardDisk DeviceDefinition
        {
            get { return (HardDisk)base.DeviceDefinition; }
            set { base.DeviceDefinition = value; }
        }
    }
}
