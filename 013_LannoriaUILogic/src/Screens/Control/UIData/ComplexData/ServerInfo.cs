/*
 * Holds one server row as get/set properties with no checks; ServerInfoList gathers these rows for
 * both SummaryInfo and UIData.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Server as listed on the server summary and solution summary screens.
    /// </summary>
    [Serializable]
    public class ServerInfo : BaseInfo
    {
        private string name;
        private string type;
        private string diskstorage;
        /// <summary>
        /// A plain count, 0 until set; it is not derived from UIData.hbaInfoList or any other list.
        /// </summary>
        private int hbacount;
        /// <summary>
        /// Operating system as free text, null until set.
        /// </summary>
        private string os;

        public ServerInfo()
            : base()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string DiskStorage
        {
            get { return diskstorage; }
            set { diskstorage = value; }
        }

        public int HBACount
        {
            get { return hbacount; }
            set { hbacount = value; }
        }

        public string OS
        {
            get { return os; }
            set { os = value; }
        }
    }
}
