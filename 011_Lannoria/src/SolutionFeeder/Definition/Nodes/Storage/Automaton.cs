/*
 * Describes a tape device that extends TapeDevice with drive counts, several yes/no options and
 * part numbers tied to some of them. Flags are paired with part-number strings: Passthrough with
 * PassthroughPartNo, EmbeddedFCRouter with EmbeddedFCRouterPartNo and Extender with
 * ExtenderPartNo. Nothing in the class links each pair, so a caller can set one without the other.
 * Every value is a plain stored field with no validation.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides Automaton info collected from solution and configuration
    /// </summary>
    public class Automaton : TapeDevice
    {

        #region Constructors

        public Automaton()
            : base()
        {
        }

        #endregion

        #region Version 2 Changes (Public properties)

        /// <summary>
        /// MaxDrives and DrivesInstalled are not checked against each other, so DrivesInstalled can
        /// exceed MaxDrives unless the caller prevents it.
        /// </summary>
        public int MaxDrives
        {
            get { return this.maxDrives; }
            set { this.maxDrives = value; }
        }
        public bool MailBox
        {
            get { return this.mailBox; }
            set { this.mailBox = value; }
        }
        public int DrivesInstalled
        {
            get { return this.drivesInstalled; }
            set { this.drivesInstalled = value; }
        }
        public bool MixedStacking
        {
            get { return this.mixedStacking; }
            set { this.mixedStacking = value; }
        }
        public bool MixedMedia
        {
            get { return this.mixedMedia; }
            set { this.mixedMedia = value; }
        }
        public bool Passthrough
        {
            get { return this.passthrough; }
            set { this.passthrough = value; }
        }
        public string PassthroughPartNo
        {
            get { return this.passthroughPartNo; }
            set { this.passthroughPartNo = value; }
        }
       
        public bool EmbeddedFCRouter
        {
            get { return this.embeddedFCRouter; }
            set { this.embeddedFCRouter = value; }
        }
        public string EmbeddedFCRouterPartNo
        {
            get { return this.embeddedFCRouterPartNo; }
            set { this.embeddedFCRouterPartNo = value; }
        }

        /// <summary>
        /// Getter only: the map is created with the object, so callers add connector ids to the
        /// returned instance instead of assigning a new map.
        /// </summary>
        public ConnectorIDMap ConnectorIds
        {
            get { return this.connectorIds; }
        }

        public bool Extender
        {
            get { return this.extender; }
            set { this.extender = value; }
        }

        public string ExtenderPartNo
        {
            get { return this.extenderPartNo; }
            set { this.extenderPartNo = value; }
        }
        #endregion


        #region Private data members

        private int maxDrives;
        private bool mailBox;
        private int drivesInstalled;
        private bool mixedStacking;
        private bool mixedMedia;
        private bool passthrough;
        /// <summary>
        /// These part-number strings start as null, unlike the empty-string default that TapeDevice
        /// uses for PartNo, so check for null before using them.
        /// </summary>
        private string passthroughPartNo;
        private bool embeddedFCRouter;
        private string embeddedFCRouterPartNo;
        private ConnectorIDMap connectorIds = new ConnectorIDMap();
        private bool extender;
        private string extenderPartNo;
        #endregion

    }
}
