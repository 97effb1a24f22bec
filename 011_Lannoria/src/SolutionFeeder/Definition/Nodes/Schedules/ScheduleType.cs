#region Using Directives

using System;
using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Schedules
{
	/// <summary>
	/// This class contains a group of schedule entries used with cofiguring nodes.
	/// Each Schedule Entry is a set that is applied to one or more Volumes.  
	/// </summary>
	public class ScheduleType
    {
        #region Constructors
        public ScheduleType()
        {
        }
        #endregion

        #region Private Data members

        /// <summary>
        /// False by default, meaning the volumes use different windows until it is set.
        /// </summary>
        private bool samebackupWindow;
        private int backupSetsKept;
        /// <summary>
        /// Starts as null, unlike the other strings, which start empty.
        /// </summary>
        private string isv;

        /// <summary>
        /// Not created here and settable, so Volumes stays null until a caller assigns a
        /// collection; check for null before use.
        /// </summary>
        private StringCollection volumes;
        private string name = string.Empty;
        private string backupStrategy = string.Empty;
        private BackupWindow backupWindow = new BackupWindow();
        private string restoreThreshold = string.Empty;
        private string partialsKept = string.Empty;
        /// <summary>
        /// These CountUnit and window objects are created up front and have no setters; they are
        /// edited in place.
        /// </summary>
        private CountUnit partialsErased = new CountUnit();
        private CountUnit betweenFullBackup = new CountUnit();
        /// <summary>
        /// One entry per planned day; the collection starts empty, not null.
        /// </summary>
        private DailyScheduleCollection dailySchedule = new DailyScheduleCollection();

        #endregion

        #region Public Properites
        /// <summary>
        /// Each schedule entity be idenified by a name.
        /// </summary>
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        /// <summary>
        /// Type of backup
        /// e.g., full, incremental
        /// </summary>
        public string BackupStrategy
        {
            get { return this.backupStrategy; }
            set { this.backupStrategy = value; }
        }

        /// <summary>
        /// Same or Different windows for all volumes
        /// </summary>
        public bool SamebackupWindow
        {
            get { return this.samebackupWindow; }
            set { this.samebackupWindow = value; }
        }

        /// <summary>
        /// Window of time when backup will be performed for this schedule type
        /// </summary>
        public BackupWindow BackupWndow
        {
            get { return this.backupWindow; }
        }

        /// <summary>
        /// Value in Minutes
        /// Window of time allotted when a restore operation can be performed
        /// </summary>
        public string RestoreThreshold
        {
            get { return this.restoreThreshold; }
            set { this.restoreThreshold = value; }
        }

        /// <summary>
        /// Number
        /// How many backup sets are available for restore ussually periods of week
        /// </summary>
        public int BackupSetsKept
        {
            get { return this.backupSetsKept; }
            set { this.backupSetsKept = value; }
        }

        /// <summary>
        /// Data available for restore in Amount of time
        /// </summary>
        public string PartialsKept
        {
            get { return this.partialsKept; }
            set { this.partialsKept = value; }
        }
        /// <summary>
        /// Detail information about when partials will be erased
        /// </summary>
        public CountUnit PartialsErased
        {
            get { return this.partialsErased; }
        }

        /// <summary>
        /// Detail information about number of days beween full backup
        /// </summary>
        public CountUnit BetweenFullBackup
        {
            get { return this.betweenFullBackup; }
        }

        /// <summary>
        /// Information about daily schedule that is slated for backup
        /// </summary>
        public DailyScheduleCollection DailySchedule
        {
            get { return this.dailySchedule; }
        }

        public string ISV
        {
            get { return this.isv; }
            set { this.isv = value; }
        }

        public StringCollection Volumes
        {
            get { return this.volumes; }
            set { this.volumes = value; }
        }
        #endregion
    }
}
