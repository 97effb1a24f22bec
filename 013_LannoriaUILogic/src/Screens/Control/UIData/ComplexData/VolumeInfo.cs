/*
 * Holds one volume row as get/set properties with no checks; VolumeInfoList gathers these rows for
 * SummaryInfo and UIData.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Volume of a server as listed on the solution summary screen.
    /// </summary>
    [Serializable]
    public class VolumeInfo : BaseInfo
    {
        /// <summary>
        /// The owning server is named by text, not linked by reference, so a renamed server leaves
        /// this row pointing at the old name.
        /// </summary>
        private string servername;
        private string volumename;
        private string controllername;
        /// <summary>
        /// Integer, 0 until set; no unit is recorded with it.
        /// </summary>
        private int capacity;
        private string backuptype;
        /// <summary>
        /// Count of full sets, 0 until set.
        /// </summary>
        private int retainedfullsets;
        /// <summary>
        /// Restore time is text, not a TimeSpan, so it is never computed here.
        /// </summary>
        private string restoretime;

        public VolumeInfo()
            : base()
        {
        }

        public string ServerName
        {
            get { return servername; }
            set { servername = value; }
        }

        public string VolumeName
        {
            get { return volumename; }
            set { volumename = value; }
        }

        public string ControllerName
        {
            get { return controllername; }
            set { controllername = value; }
        }

        public int Capacity
        {
            get { return capacity; }
            set { capacity = value; }
        }

        public string BackupType
        {
            get { return backuptype; }
            set { backuptype = value; }
        }

        public int RetainedFullSets
        {
            get { return retainedfullsets; }
            set { retainedfullsets = value; }
        }

        public string RestoreTime
        {
            get { return restoretime; }
            set { restoretime = value; }
        }
    }
}
