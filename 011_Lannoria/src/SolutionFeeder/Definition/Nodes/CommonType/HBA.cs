/*
 * Describes one host bus adapter: its version, bus and slot as text, plus its connectors; the
 * NodeID it inherits from Node is its key in HBAMap.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.CommonType
{
    /// <summary>
    /// Provides host bus adapter info collected from solution and configuration
    /// </summary>
    public class HBA : Node
    {
        /// <summary>
        /// Set NodeID before adding the adapter to an HBAMap, because Add skips an HBA whose NodeID
        /// is null and does not re-key an entry later.
        /// </summary>
        public HBA()
        {
        }

        #region Private data members
        private string version = string.Empty;
        private string bus = string.Empty;
        private string slot = string.Empty;
        /// <summary>
        /// Created with the adapter and readable only through ConnectorIds, so callers add
        /// connectors to this map in place and cannot replace it.
        /// </summary>
        private ConnectorIDMap connectorIds = new ConnectorIDMap();
        #endregion

        #region Version 2 Changes (Public properties)

        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public string Bus
        {
            get { return this.bus; }
            set { this.bus = value; }
        }

        public string Slot
        {
            get { return this.slot; }
            set { this.slot = value; }
        }

        public ConnectorIDMap ConnectorIds
        {
            get { return this.connectorIds; }
        }

        #endregion
    }
}
