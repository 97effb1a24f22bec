/*
 * Describes a shared storage node with three port counts, a part number, a volume description, a
 * map of HBAs and a price. The port counts are independent ints, and nothing checks that MinPorts
 * is at most ConfiguredPorts and that ConfiguredPorts is at most MaxPorts. Volume, Hbas and price
 * are created with the object and have only getters.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides SharedStorage info collected from solution and configuration
    /// </summary>
    public class SharedStorage : Node
    {

        private int maxPorts;
        private int minPorts;
        private int configuredPorts;

        /// <summary>
        /// Internal rather than private, so other code in this assembly can read or write the part
        /// number directly without going through PartNo.
        /// </summary>
        internal string partNo = string.Empty;
        private VolumeType volume = new VolumeType();
        private HBAMap hbas = new HBAMap();
        private Price prce = new Price();

        #region Version 2 Changes (Public properties)

        /// <summary>
        /// Switch model number.
        /// e.g., A5271A
        /// </summary>
        public string PartNo
        {
            get { return this.partNo; }
            set { this.partNo = value; }
        }

        /// <summary>
        /// Deliminted by semicolon
        /// </summary>
        public VolumeType Volume
        {
            get { return this.volume; }
        }
        public HBAMap Hbas
        {
            get { return this.hbas; }
        }

        public Price price
        {
            get { return this.prce; }
        }
        public int MaxPorts
        {
            get { return this.maxPorts; }
            set { this.maxPorts = value; }
        }

        public int MinPorts
        {
            get { return this.minPorts; }
            set { this.minPorts = value; }
        }

        public int ConfiguredPorts
        {
            get { return this.configuredPorts; }
            set { this.configuredPorts = value; }
        }

        #endregion

    }
}
