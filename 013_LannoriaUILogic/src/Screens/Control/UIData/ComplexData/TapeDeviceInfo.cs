/*
 * Holds one tape-device row as get/set properties; CustomizeScreen reads these rows from its tape
 * device list control, using the inherited IsSelected and NodeId to find the device to copy or
 * delete.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Tape device of a solution as listed on the customize screen.
    /// </summary>
    [Serializable]
    public class TapeDeviceInfo : BaseInfo
    {
        private string tapedevice;
        private int drives;
        private int tapes;
        /// <summary>
        /// Allocation is free text; drives and tapes are plain counts, 0 until set.
        /// </summary>
        private string driveallocation;

        public TapeDeviceInfo()
            : base()
        {
        }

        public string TapeDevice
        {
            get { return tapedevice; }
            set { tapedevice = value; }
        }

        public int Drives
        {
            get { return drives; }
            set { drives = value; }
        }

        public int Tapes
        {
            get { return tapes; }
            set { tapes = value; }
        }

        public string DriveAllocation
        {
            get { return driveallocation; }
            set { driveallocation = value; }
        }
    }
}
