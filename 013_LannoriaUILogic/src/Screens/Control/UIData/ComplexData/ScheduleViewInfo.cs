/*
 * Holds one scheduled-backup row as string properties with no checks; it shares volume, tape
 * rotation, day and type with ScheduleInfo, adds start and estimated elapsed times, and lacks job
 * name and location. ScheduleViewInfoList gathers these rows, and SummaryInfo keeps one such list.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Scheduled backup as listed on the schedule view screen.
    /// </summary>
    [Serializable]
    public class ScheduleViewInfo : BaseInfo
    {
        private string volumename;
        private string volumesize;
        private string taperotation;
        private string day;
        /// <summary>
        /// Both times are text, so sorting or comparing them goes by string order, not by time;
        /// nothing here parses them.
        /// </summary>
        private string starttime;
        private string estimatedelapsedtime;
        /// <summary>
        /// Free text like the other members, null until set.
        /// </summary>
        private string type;

        public ScheduleViewInfo()
            : base()
        {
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

        public string StartTime
        {
            get { return starttime; }
            set { starttime = value; }
        }

        public string EstimatedElapsedTime
        {
            get { return estimatedelapsedtime; }
            set { estimatedelapsedtime = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }
    }
}
