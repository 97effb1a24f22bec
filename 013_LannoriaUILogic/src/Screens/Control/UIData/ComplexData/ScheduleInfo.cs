/*
 * Holds one backup-job row as string properties with no checks; unlike ScheduleViewInfo it carries
 * a job name and location but no start or elapsed time, and ScheduleInfoList gathers these rows
 * for UIData.scheduleInfoList.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Backup job as listed on the schedule summary screen.
    /// </summary>
    [Serializable]
    public class ScheduleInfo : BaseInfo
    {
        private string jobname;
        private string location;
        private string volumename;
        /// <summary>
        /// Size is text, so any unit or number format is whatever the filler supplied; nothing here
        /// parses it.
        /// </summary>
        private string volumesize;
        private string taperotation;
        private string day;
        /// <summary>
        /// Free text, not an enumeration; no value is checked.
        /// </summary>
        private string type;

        public ScheduleInfo()
            : base()
        {
        }

        public string JobName
        {
            get { return jobname; }
            set { jobname = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }

        public string VolumeName
        {
            get { return volumename; }
            set { volumename = value; }
        }

        public string VolumeSize
        {
            get { return volumesize; }
            set { volumesize = value; }
        }

        public string TapeRotation
        {
            get { return taperotation; }
            set { taperotation = value; }
        }

        public string Day
        {
            get { return day; }
            set { day = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
