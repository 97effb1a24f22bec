using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of VolumeInfo.
    /// </summary>
    [Serializable]
    public class VolumeInfoList : CollectionBase
    {
        public VolumeInfoList() : base() { }

        public VolumeInfo this[int index]
        {
            get { return (VolumeInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(VolumeInfo volumeInfo)
        {
            if (!List.Contains(volumeInfo))
                List.Add(volumeInfo);
        }
    }
}
