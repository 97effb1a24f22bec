using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of NetworkInfo.
    /// </summary>
    [Serializable]
    public class NetworkInfoList : CollectionBase
    {
        public NetworkInfoList() : base() { }

        public NetworkInfo this[int index]
        {
            get { return (NetworkInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(NetworkInfo networkInfo)
        {
            if (!List.Contains(networkInfo))
                List.Add(networkInfo);
        }
    }
}
