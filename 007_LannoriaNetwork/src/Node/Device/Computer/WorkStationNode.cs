/*
 * Narrows a computer node's device definition to WorkStation; the base class holds the value, and
 * reading it here fails with InvalidCastException if a different definition type was stored
 * through a base reference.
 */
using System;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Network.Node.Device.Computer {
    [Serializable]
    public class WorkStationNode : ComputerNode {
        public new WorkStation DeviceDefinition {
            get {
                return (WorkStation) base.DeviceDefinition;
            }

            set {
                base.DeviceDefinition = value;
            }
        }

        public WorkStationNode(string name, CompoundConnectedNode parent) : base(name, parent) {
        }

        public WorkStationNode(WorkStation workstationDefinition, string name, CompoundConnectedNode parent) : base(workstationDefinition, name, parent) {
        }
    }
}
