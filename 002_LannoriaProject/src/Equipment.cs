/*
 * Specializes the network base class as equipment, exposing its node and summary as TopologyNode
 * and SummaryEquipment; both constructors create a SummaryEquipment bound to this instance.
 */
using System;
using Lannoria.Network;
using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;

namespace Lannoria.Project {
    [Serializable]
    public class Equipment : Lannoria.Network.Network {
        public Equipment(string name)
            : base(name)
        {
            CommonConstructor();
        }

        public Equipment(TopologyNode node)
            : base(node)
        {
            CommonConstructor();
        }

        private void CommonConstructor() {
            Summary_ = new SummaryEquipment(this);
        }

        public new TopologyNode Node {
            get {
                // Yields null when the stored node is not a TopologyNode.
                return base.Node as TopologyNode;
            }
            set {
                base.Node = value;
            }
        }

        public SummaryEquipment Summary {
            get {
                // Yields null if the base summary is not a SummaryEquipment.
                return base.Summary as SummaryEquipment;
            }
        }
    }
}
