/*
 * Describes one switch, bridge, router or serverless backup device: its part number, type text,
 * rack mounting, port and connection counts, a connection ratio, its price and its connectors.
 * Instances are stored in NetworkDeviceMap, which keys them by a string the caller passes rather
 * than by the inherited NodeID, so the two need not match.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Network
{
    /// <summary>
    /// Provides the info of a switch, bridge, router or serverless backup device collected from
    /// solution and configuration
    /// </summary>
    public class NetworkDevice : Node
    {
        public NetworkDevice()
        {
        }

        #region Private data members
        private string partNo = string.Empty;
        private string type = string.Empty;
        /// <summary>
        /// Every count starts at 0 and its setter takes any int, negatives included; nothing here
        /// ties one count to another, such as UsedPorts to the port maxima.
        /// </summary>
        private bool rackMount;
        private int maxSCSIPorts;
        private int maxFibrePorts;
        private int maxLANPorts;
        private int openConnections;
        private int maxScsiConnections;
        private int usedPorts;
        /// <summary>
        /// A float that defaults to 0 and is stored exactly as set.
        /// </summary>
        private float internodeConnectionRatio;
        /// <summary>
        /// The price and the connector map are created with the device and have no setter; the
        /// price property is spelled in lower case.
        /// </summary>
        private Price prce = new Price();
        private ConnectorIDMap connectorIds = new ConnectorIDMap();
        #endregion

        #region Version 2 Changes (Public properties)

        public string PartNo
        {
            get { return this.partNo; }
            set { this.partNo = value; }
        }

        /// <summary>
        /// Switch, Bridge, Router or ServerlessBackup.
        /// </summary>
        public string Type
        {
            get { return this.type; }
            // The setter takes any string, so a value outside the four kinds above is kept as it
            // is.
            set { this.type = value; }
        }

        public bool RackMount
        {
            get { return this.rackMount; }
            set { this.rackMount = value; }
        }

        public int MaxSCSIPorts
        {
            get { return this.maxSCSIPorts; }
            set { this.maxSCSIPorts = value; }
        }

        public int MaxFibrePorts
        {
            get { return this.maxFibrePorts; }
            set { this.maxFibrePorts = value; }
        }

        public int MaxLANPorts
        {
            get { return this.maxLANPorts; }
            set { this.maxLANPorts = value; }
        }

        public int OpenConnections
        {
            get { return this.openConnections; }
            set { this.openConnections = value; }
        }

        public int MaxScsiConnections
        {
            get { return this.maxScsiConnections; }
            set { this.maxScsiConnections = value; }
        }

        public int UsedPorts
        {
            get { return this.usedPorts; }
            set { this.usedPorts = value; }
        }

        public float InternodeConnectionRatio
        {
            get { return this.internodeConnectionRatio; }
            set { this.internodeConnectionRatio = value; }
        }

        public Price price
        {
            get { return this.prce; }
        }

        public ConnectorIDMap ConnectorIds
        {
            get { return this.connectorIds; }
        }

        #endregion
    }
}
