/*
 * Keeps DesignInfo objects in order on CollectionBase. Add filters out equal items, Insert places
 * one at a position without that filter, and IndexOf and Remove search by Equals.
 */
using System;
using System.Collections;
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of DesignInfo.
    /// </summary>
    [Serializable]
    public class DesignInfoList : CollectionBase
    {
        public DesignInfoList() : base() { }

        public DesignInfo this[int index]
        {
            get { return (DesignInfo)List[index]; }
        }

        public void Add(DesignInfo designInfo)
        {
            if (!List.Contains(designInfo))
                List.Add(designInfo);
        }

        public void Insert(int index, DesignInfo value)
        {
            List.Insert(index, value);
        }

        public int IndexOf(DesignInfo value)
        {
            return List.IndexOf(value);
        }

        public void Remove(DesignInfo value)
        {
            // CollectionBase throws ArgumentException when the value is not in the list, and
            // ArgumentNullException for null.
            List.Remove(value);
        }            
    }
}
