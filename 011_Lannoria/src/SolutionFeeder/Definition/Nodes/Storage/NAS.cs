/*
 * Describes a network-attached storage node: part number, OS name, cluster and tape-library flags,
 * RAID level, two sizes, a price and connector ids. Both sizes use the nested FileSystemSize type,
 * which pairs a float amount with a Size unit object, so an amount has meaning only when read with
 * its unit. The sizes, price and connector map are created with the object and exposed only
 * through getters, so callers set their contents in place.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides NAS info collected from solution and configuration
    /// </summary>
    public class NAS : Node
    {
        #region Constructors

        public NAS()
        {
        }
        #endregion

        /// <summary>
        /// Gather filesystem size info
        /// </summary>
        public class FileSystemSize
        {
            private float systemsize;
            public float SystemSize
            {
                get { return this.systemsize; }
                set { this.systemsize = value; }
            }
            /// <summary>
            /// Unit has no setter and is created with each FileSystemSize, so the amount and the
            /// unit are set separately on the same object.
            /// </summary>
            public Size Unit
            {
                get { return this.unit; }
            }
            private Size unit = new Size();
        }
        
        #region Private Data members

        private string partNo = string.Empty;
        private string os = string.Empty;
        private bool cluster;
        private FileSystemSize fileSystemSize = new FileSystemSize();
        /// <summary>
        /// A separate instance from fileSystemSize, so changing one size never affects the other.
        /// </summary>
        private FileSystemSize hardDiskInstalled = new FileSystemSize();
        /// <summary>
        /// A plain int with no check against any set of allowed RAID levels.
        /// </summary>
        private int raidLevel;
        private bool tapeLibrarySupport;
        private Price prce = new Price();
        private ConnectorIDMap connectorIds = new ConnectorIDMap();

        #endregion

        #region Version 2 Changes (Public properties)

        public string PartNo
        {
            get { return this.partNo; }
            set { this.partNo = value; }
        }

        public string OS
        {
            get { return this.os; }
            set { this.os = value; }
        }

        public bool Cluster
        {
            get { return this.cluster; }
            set { this.cluster = value; }
        }

        public FileSystemSize Filesystemsize
        {
            get { return this.fileSystemSize; }
        }

        public FileSystemSize HardDiskInstalled
        {
            get { return this.hardDiskInstalled; }
        }
        public int RAIDLevel
        {
            get { return this.raidLevel; }
            set { this.raidLevel = value; }
        }
        public bool TapeLibrarySupport
        {
            get { return this.tapeLibrarySupport; }
            set { this.tapeLibrarySupport = value; }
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
