using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of HBAInfo.
    /// </summary>
    [Serializable]
    public class HBAInfoList : CollectionBase
    {
        public HBAInfoList() : base() { }

        public HBAInfo this[int index]
        {
            get { return (HBAInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(HBAInfo hBAInfo)
        {
            if (!List.Contains(hBAInfo))
                List.Add(hBAInfo);
        }
    }
}
