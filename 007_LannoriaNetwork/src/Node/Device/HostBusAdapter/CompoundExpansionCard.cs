using System;
using Lannoria.Product.Definition.HostBusAdapter;
using Lannoria.Network.Connector;

namespace Lannoria.Network.Node.Device.HostBusAdapter {
    /// <summary>
    /// Base for expansion cards made of several parts. Subclasses decide how the system bus
    /// connector and peripheral connectors are stored.
    /// </summary>
    [Serializable]
    public abstract class CompoundExpansionCard : CompoundConnectedDeviceNode, IExpansionCard {
        #region Connectors
        /// <summary>
        /// Gets or sets the system bus connector of the expansion card.
        /// </summary>
        public abstract Connector.Connector SystemBusConnector { get; set; }

        /// <summary>
        /// Gets the collection of peripheral connectors of the expansion card.
        /// </summary>
        public abstract ConnectorList PeripheralConnectors { get; }
        #endregion

        #region Factory
        protected CompoundExpansionCard(string name, CompoundConnectedNode parent) : base(name, parent) {
        }

        /// <summary>
        /// ECdef goes straight to the base constructor, with no card-specific checks here.
        /// </summary>
        protected CompoundExpansionCard(ExpansionCard ECdef, string name, CompoundConnectedNode parent) : base(ECdef, name, parent) {
        }
        #endregion
    }
}
