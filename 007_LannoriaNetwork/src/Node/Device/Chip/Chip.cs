/*
 * Abstract base for chips modelled as passthrough device nodes. Both constructors give the chip a
 * PassthroughBehavior and cap its device bandwidth at the normalized value of 1 Giga of data.
 */
using System;

namespace Lannoria.Network.Node.Device.Chip
{
    /// <summary>
    /// A chip can be modeled as a node
    /// </summary>
    [Serializable]
    public abstract class Chip : PassthroughDeviceNode
    {
        public Chip(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            Behavior = new Behavior.PassthroughBehavior("Behavior:" + Name, this);
            // Behavior has to be assigned first, since the cap is written through it.
            Behavior.DeviceBandwidthMax.Normalized = new Common.Quantity.Data(1, Common.Quantity.Multiplier.Giga).Normalized;
        }
        public Chip(Product.Definition.Device dev, string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            Behavior = new Behavior.PassthroughBehavior("Behavior:" + Name, this);
            Behavior.DeviceBandwidthMax.Normalized = new Common.Quantity.Data(1, Common.Quantity.Multiplier.Giga).Normalized;
        }
    }
}
