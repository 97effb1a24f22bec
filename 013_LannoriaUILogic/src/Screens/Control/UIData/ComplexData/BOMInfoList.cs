/*
 * Keeps BOMInfo objects in order in a list built on CollectionBase. It offers typed read-only
 * indexing and typed add, insert, lookup and remove, all passed to the base class's List.
 */
using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of BOMInfo.
    /// </summary>
    [Serializable]
    public class BOMInfoList : CollectionBase
    {
        public BOMInfoList() : base() { }

        public BOMInfo this[int index]
        {
            get { return (BOMInfo)List[index]; }
        }

        public void Add(BOMInfo bomInfo)
        {
            // Contains compares by Equals, so adding an item already present leaves one copy;
            // Insert below makes no such check.
            if (!List.Contains(bomInfo))
                List.Add(bomInfo);
        }

        public void Insert(int index, BOMInfo value)
        {
            List.Insert(index, value);
        }

        public int IndexOf(BOMInfo value)
        {
            return List.IndexOf(value);
        }

        public void Remove(BOMInfo value)
        {
            List.Remove(value);
        }
    }
}
