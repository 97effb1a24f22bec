using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of TapeDeviceInfo.
    /// </summary>
    [Serializable]
    public class TapeDeviceInfoList : CollectionBase
    {
        public TapeDeviceInfoList() : base() { }

        public TapeDeviceInfo this[int index]
        {
            get { return (TapeDeviceInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(TapeDeviceInfo tapeDeviceInfo)
        {
            if (!List.Contains(tapeDeviceInfo))
                List.Add(tapeDeviceInfo);
        }
    }
}
