namespace Lannoria.SolutionFeeder.Definition.Nodes.Schedules
{
    /// <summary>
    /// BackupWindow - Window of time when backup will be performed for this schedule type
    /// </summary>
    public class BackupWindow
    {
        #region Construsctors
        public BackupWindow()
        {
        }
        #endregion

        #region Private Data members

        /// <summary>
        /// Start, end and duration are kept as separate strings; nothing here checks that they
        /// agree.
        /// </summary>
        private string start = string.Empty;
        private string end = string.Empty;
        /// <summary>
        /// Free text with no unit enforced by this class.
        /// </summary>
        private string windowDuration = string.Empty;

        #endregion

        #region Public Propertise

        /// <summary>
        /// Window of time when backup will beging for this schedule type
        /// </summary>
        public string Start
        {
            get { return this.start; }
            set { this.start = value; }
        }
        /// <summary>
        /// Window of time when backup will be completed for this schedule type
        /// </summary>
        public string End
        {
            get { return this.end; }
            set { this.end = value; }
        }
        /// <summary>
        /// Window of time for backup 
        /// </summary>
        public string WindowDuration
        {
            get { return this.windowDuration; }
            set { this.windowDuration = value; }
        }

        #endregion
    }
}
