using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of InternalDiskInfo.
    /// </summary>
    [Serializable]
    public class InternalDiskInfoList : CollectionBase
    {
        public InternalDiskInfoList() : base() { }

        public InternalDiskInfo this[int index]
        {
            get { return (InternalDiskInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(InternalDiskInfo internalDiskInfo)
        {
            if (!List.Contains(internalDiskInfo))
                List.Add(internalDiskInfo);
        }
    }
}
