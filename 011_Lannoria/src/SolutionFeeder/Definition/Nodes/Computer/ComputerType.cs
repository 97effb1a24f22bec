/*
 * Describes one server or client: its role text, backup software, operating system, cluster
 * settings, disk controller, price and connectors, along with the adapters, tape drives and
 * volumes it contains. Nested objects and collections are created with the computer and have no
 * setters, so a loader fills them in place. HBAs go in Hbas keyed by their own NodeID, while tapes
 * go in Tapes under a key the caller supplies; enumerating either map yields the stored objects
 * themselves.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Computer
{
    /// <summary>
    /// Provides the info of one server or client collected from solution and configuration
    /// </summary>
    public class ComputerType : Node
    {
        #region Nested types

        /// <summary>
        /// Backup software of the computer; SoftwareType tells backup server, LAN client or SAN client.
        /// </summary>
        public class Software
        {
            /// <summary>
            /// All three fields start as empty strings, and each setter stores its value as given,
            /// with no check against a fixed set.
            /// </summary>
            private string name = string.Empty;
            private string version = string.Empty;
            private string softwareType = string.Empty;

            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public string Version
            {
                get { return this.version; }
                set { this.version = value; }
            }

            public string SoftwareType
            {
                get { return this.softwareType; }
                set { this.softwareType = value; }
            }
        }

        public class OS
        {
            private string name = string.Empty;
            private string version = string.Empty;

            public string Name
            {
                get { return this.name; }
                set { this.name = value; }
            }

            public string Version
            {
                get { return this.version; }
                set { this.version = value; }
            }
        }

        #endregion

        #region Constructors

        public ComputerType()
        {
        }

        #endregion

        #region Private data members
        private string serverType = string.Empty;
        /// <summary>
        /// The Software and OS instances exist from construction and are never reassigned, so
        /// software and Os never return null and their fields can be set directly.
        /// </summary>
        private Software softwareInfo = new Software();
        private OS os = new OS();
        /// <summary>
        /// Defaults to false; ClusterName is kept separately and is not checked against this flag.
        /// </summary>
        private bool clusterSupport;
        private string diskController = string.Empty;
        /// <summary>
        /// Hbas.Add skips an HBA whose NodeID is null or already present, so set NodeID before
        /// adding.
        /// </summary>
        private HBAMap hbas = new HBAMap();
        /// <summary>
        /// Tapes has no positional indexer; read it with foreach, which yields Tape objects.
        /// </summary>
        private TapeMap tapes = new TapeMap();
        private VolumeTypeCollection volumes = new VolumeTypeCollection();
        private Price prce = new Price();
        /// <summary>
        /// These connectors belong to the computer itself, apart from those of its HBAs and tapes,
        /// and are exposed as Connectorids.
        /// </summary>
        private ConnectorIDMap connectorIds = new ConnectorIDMap();
        private string clusterName = string.Empty;
        #endregion

        #region Version 2 Changes (Public properties)

        public string ServerTypeString
        {
            get { return this.serverType; }
            set { this.serverType = value; }
        }

        public Software software
        {
            get { return this.softwareInfo; }
        }

        public OS Os
        {
            get { return this.os; }
        }

        public bool ClusterSupport
        {
            get { return this.clusterSupport; }
            set { this.clusterSupport = value; }
        }

        public string DiskController
        {
            get { return this.diskController; }
            set { this.diskController = value; }
        }

        public HBAMap Hbas
        {
            get { return this.hbas; }
        }

        public TapeMap Tapes
        {
            get { return this.tapes; }
        }

        public VolumeTypeCollection Volumes
        {
            get { return this.volumes; }
        }

        public Price Price
        {
            get { return this.prce; }
        }

        public ConnectorIDMap Connectorids
        {
            get { return this.connectorIds; }
        }

        public string ClusterName
        {
            get { return this.clusterName; }
            set { this.clusterName = value; }
        }

        #endregion
    }
}
