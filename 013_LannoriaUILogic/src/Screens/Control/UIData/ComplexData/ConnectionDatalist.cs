/*
 * Keeps ConnectionData objects in order on CollectionBase. Add and Insert put items in, the
 * read-only indexer and IndexOf find them, and Remove takes them out.
 */
using System;
using System.Collections;
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ConnectionData.
    /// </summary>
    public class ConnectionDataList : CollectionBase
    {
        public ConnectionDataList() : base() { }

        public ConnectionData this[int index]
        {
            get { return (ConnectionData)List[index]; }
        }

        public void Add(ConnectionData connectionData)
        {
            // An item equal by Equals to one already listed is skipped silently, so the list holds
            // no repeats added through this method.
            if (!List.Contains(connectionData))
                List.Add(connectionData);
        }

        public void Insert(int index, ConnectionData value)
        {
            // The index may equal Count to append; past that, CollectionBase throws
            // ArgumentOutOfRangeException. No duplicate check is made here.
            List.Insert(index, value);
        }

        public int IndexOf(ConnectionData value)
        {
            return List.IndexOf(value);
        }

        public void Remove(ConnectionData value)
        {
            List.Remove(value);
        }            
    }
}
