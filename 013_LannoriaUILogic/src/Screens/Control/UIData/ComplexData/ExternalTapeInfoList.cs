using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ExternalTapeInfo.
    /// </summary>
    [Serializable]
    public class ExternalTapeInfoList : CollectionBase
    {
        public ExternalTapeInfoList() : base() { }

        public ExternalTapeInfo this[int index]
        {
            get { return (ExternalTapeInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(ExternalTapeInfo externalTapeInfo)
        {
            if (!List.Contains(externalTapeInfo))
                List.Add(externalTapeInfo);
        }
    }
}
