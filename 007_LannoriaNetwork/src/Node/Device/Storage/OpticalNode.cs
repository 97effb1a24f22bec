/*
 * Optical drive storage node with an interleaved behavior; when an optical definition is given, it
 * sets the behavior's maximum device bandwidth.
 */
using System;

using Lannoria.Network.Behavior;
using Lannoria.Network.Node.Volume;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Network.Node.Device.Storage
{
    [Serializable]
    public class OpticalNode : SimpleStorageNode
    {
        public OpticalNode(string key, CompoundConnectedNode parent) : base(key, parent)
        {
            // The behavior is created after the base constructor has run, so Name is available for
            // its label.
            Behavior = new InterLeaveBehavior("Behavior:" + Name, this);
        }
        public OpticalNode(Optical opticalDefinition, string key, CompoundConnectedNode parent) : base(opticalDefinition, key, parent)
        {
            Behavior = new InterLeaveBehavior("Behavior:" + Name, this);
            // Only the normalized bandwidth value is copied from the definition into the behavior.
            Behavior.DeviceBandwidthMax.Normalized = opticalDefinition.Performance.DeviceBandwidthMax.Normalized;
        }

        public new InterLeaveBehavior Behavior
        {
            get { return (InterLeaveBehavior)base.Behavior; }
            set { base.Behavior = value; }
        }
        public new Optical DeviceDefinition
        {
            get { return (Optical)base.DeviceDefinition; }
            set { base.DeviceDefinition = value; }
        }
    }
}
