/*
 * Base class for tape devices. Autoloader, Automaton, Enclosure and TapeDrive derive from it and
 * add only their own fields. It extends Node with a part number, bin and tape counts, a map of
 * drives, a price, media-handling flags and a device-type string. The drive map and price are
 * created with each device and have only getters, so their contents are added in place.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes.CommonType;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provide TapeDivce info collected from solution and configuration
    /// </summary>
    public class TapeDevice : Node
    {
	    public TapeDevice()
        {
        }
       
        #region Private data members


        private string partNo = string.Empty;
        private int maxBins;
        /// <summary>
        /// Nothing checks TapesAssigned against MaxBins or MailSlots.
        /// </summary>
        private int tapesAssigned;
        private DriveMap driveMap = new DriveMap();
        private Price prce = new Price();
        private bool OBDRsupport;
        private int mailSlots;
        private bool rackMount;
        /// <summary>
        /// An int, so it holds a count rather than a yes/no flag.
        /// </summary>
        private int cleaningTape;
        /// <summary>
        /// A free string kept alongside the subclass type, so nothing keeps the two consistent.
        /// </summary>
        private string tapeDeviceType = string.Empty;

        #endregion


        #region Version 2 Changes (Public properties)

        public string PartNo
        {
            get { return this.partNo; }
            set { this.partNo = value; }
        }

        public int MaxBins
        {
            get { return this.maxBins; }
            set { this.maxBins = value; }
        }

        public int TapesAssigned
        {
            get { return this.tapesAssigned; }
            set { this.tapesAssigned = value; }
        }

        public DriveMap drivemap
        {
            get { return this.driveMap; }
        }

        public Price price
        {
            get { return this.prce; }
        }

        public bool OBDRSupport
        {
            get { return this.OBDRsupport; }
            set { this.OBDRsupport = value; }
        }

        public int MailSlots
        {
            get { return this.mailSlots; }
            set { this.mailSlots = value; }
        }

        public bool RackMount
        {
            get { return this.rackMount; }
            set { this.rackMount = value; }
        }
        public int CleaningTape
        {
            get { return this.cleaningTape; }
            set { this.cleaningTape = value; }
        }

        public string TapeDeviceType
        {
            get { return this.tapeDeviceType; }
            set { this.tapeDeviceType = value; }
        }

        #endregion
    }
}
