/*
 * Keeps BottleneckInfo objects in insertion order on CollectionBase. Add drops duplicates while
 * Insert does not, the indexer is read-only, and IndexOf and Remove go straight to the inner list.
 */
using System;
using System.Collections;
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of BottleneckInfo.
    /// </summary>
    [Serializable]
    public class BottleneckInfoList : CollectionBase
    {
        public BottleneckInfoList() : base() { }

        public BottleneckInfo this[int index]
        {
            get { return (BottleneckInfo)List[index]; }
        }

        public void Add(BottleneckInfo bottleneckInfo)
        {
            // Contains uses Equals, so if an equal item is already listed this call does nothing
            // rather than throw.
            if (!List.Contains(bottleneckInfo))
                List.Add(bottleneckInfo);
        }

        public void Insert(int index, BottleneckInfo value)
        {
            List.Insert(index, value);
        }

        public int IndexOf(BottleneckInfo value)
        {
            return List.IndexOf(value);
        }

        /// <summary>
        /// Under CollectionBase, removing a value that is not in the list throws ArgumentException.
        /// </summary>
        public void Remove(BottleneckInfo value)
        {
            List.Remove(value);
        }            
    }
}
