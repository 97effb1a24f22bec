/*
 * Exposes a computer node's device definition typed as Server, hiding the base property, and
 * forwards the name and parent, plus an optional Server definition, to the base constructors.
 */
using System;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Network.Node.Device.Computer {
    [Serializable]
    public class ServerNode : ComputerNode {
        public new Server DeviceDefinition {
            get {
                return (Server) base.DeviceDefinition;
            }

            set {
                base.DeviceDefinition = value;
            }
        }

        public ServerNode(string name, CompoundConnectedNode parent) : base(name, parent) {
        }

        public ServerNode(Server serverDefinition, string name, CompoundConnectedNode parent) : base(serverDefinition, name, parent) {
        }
    }
}
