namespace Lannoria.SolutionFeeder.Definition.Nodes.Schedules
{
	/// <summary>
	/// This class contains daily schedule information
	/// </summary>
	public class DailySchedule
	{
        #region Constructors
        /// <summary>
        /// Constructor for Daily Schedule object
        /// </summary>
        public DailySchedule()
        {
        }
		#endregion
    

        #region Private Data members
        
        /// <summary>
        /// Stored as a float; whether it is a percentage or a byte count is not enforced here.
        /// </summary>
        private float percentChange;
        /// <summary>
        /// Float, so very large byte totals lose precision in their low digits.
        /// </summary>
        private float data;

        private string backupType = string.Empty;
        /// <summary>
        /// Kept as strings in the "HH:MM AP" form; they are not parsed here, so bad text is stored
        /// unchanged.
        /// </summary>
        private string startTime = string.Empty;
        private string endTime = string.Empty;
        /// <summary>
        /// Minutes held as text; callers must parse it before doing any arithmetic.
        /// </summary>
        private string windowDuration = string.Empty;
        /// <summary>
        /// Day name as free text; it is not checked against a list of days.
        /// </summary>
        private string day = string.Empty;
        
        #endregion

        #region Public Properites

        /// <summary>
        /// BackupType
        /// e.g., Full, Incremental, Synthetic_Full
        /// </summary>
        public string BackupType
        {
            get { return this.backupType; }
            set { this.backupType = value; }
        }
        
        /// <summary>
        /// Amount of change in Bytes from previous backup
        /// </summary>
        public float PercentChange
        {
            get { return this.percentChange; }
            set { this.percentChange = value; }
        }
        
        /// <summary>
        /// Amount of data backed up
        /// Bytes
        /// </summary>
        public float Data
        {
            get { return this.data; }
            set { this.data = value; }
        }
        
        /// <summary>
        /// Start Time of Backup
        /// Format: HH:MM AP
        /// </summary>
        public string StartTime
        {
            get { return this.startTime; }
            set { this.startTime = value; }
        }

        /// <summary>
        /// End Time of Backup
        /// Format: HH:MM AP
        /// </summary>
        public string EndTime
        {
            get { return this.endTime; }
            set { this.endTime = value; }
        }

        /// <summary>
        /// WindowDuration - total Backup window in minutes
        /// </summary>
        public string WindowDuration
        {
            get { return this.windowDuration; }
            set { this.windowDuration = value; }
        }

        /// <summary>
        /// Day of week for Backup
        /// e.g., Monday
        /// </summary>
        public string Day
        {
            get { return this.day; }
            set { this.day = value; }
        }
        #endregion
    }
}
