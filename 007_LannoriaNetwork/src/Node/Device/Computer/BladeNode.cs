/*
 * Narrows a computer node's device definition to Blade: the hiding property casts on read and
 * forwards on write, and both constructors pass straight to the base.
 */
using System;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Network.Node.Device.Computer {
    /// <summary>
    /// Represents an individual compute device (a blade).
    /// </summary>
    [Serializable]
    public class BladeNode : ComputerNode {
        public new Blade DeviceDefinition {
            get {
                // Throws InvalidCastException if another definition type was stored via the base
                // property.
                return (Blade) base.DeviceDefinition;
            }
            set {
                base.DeviceDefinition = value;
            }
        }

        public BladeNode(string name, CompoundConnectedNode parent) : base(name, parent) {
        }

        public BladeNode(Blade bladeDefinition, string name, CompoundConnectedNode parent) : base(bladeDefinition, name, parent) {
        }
    }
}
