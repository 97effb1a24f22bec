using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ExternalArrayInfo.
    /// </summary>
    [Serializable]
    public class ExternalArrayInfoList : CollectionBase
    {
        public ExternalArrayInfoList() : base() { }

        public ExternalArrayInfo this[int index]
        {
            get { return (ExternalArrayInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(ExternalArrayInfo externalArrayInfo)
        {
            if (!List.Contains(externalArrayInfo))
                List.Add(externalArrayInfo);
        }
    }
}
