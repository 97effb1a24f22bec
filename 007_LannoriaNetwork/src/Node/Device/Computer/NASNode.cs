/*
 * Gives a computer node a NAS-typed device definition; the value lives in the base class, so this
 * property only casts reads and forwards writes.
 */
using System;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Network.Node.Device.Computer {
    [Serializable]
    public class NASNode : ComputerNode {
        public new NAS DeviceDefinition {
            get {
                // A null definition casts to null.
                return (NAS) base.DeviceDefinition;
            }

            set {
                base.DeviceDefinition = value;
            }
        }
        public NASNode(string key, CompoundConnectedNode parent) : base(key, parent) {
        }

        public NASNode(NAS nasDefinition, string key, CompoundConnectedNode parent) : base(nasDefinition, key, parent) {
        }
    }
}
