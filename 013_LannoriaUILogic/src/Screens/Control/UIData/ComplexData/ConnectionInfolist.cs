/*
 * Keeps ConnectionInfo objects in order on CollectionBase with typed access; only Add guards
 * against duplicates.
 */
using System;
using System.Collections;
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ConnectionInfo.
    /// </summary>
    public class ConnectionInfoList : CollectionBase
    {
        public ConnectionInfoList() : base() { }

        public ConnectionInfo this[int index]
        {
            // Throws ArgumentOutOfRangeException for an index below zero or at or past Count. With
            // no setter, items change only through Add, Insert and Remove.
            get { return (ConnectionInfo)List[index]; }
        }

        public void Add(ConnectionInfo connectionInfo)
        {
            if (!List.Contains(connectionInfo))
                List.Add(connectionInfo);
        }

        public void Insert(int index, ConnectionInfo value)
        {
            List.Insert(index, value);
        }

        public int IndexOf(ConnectionInfo value)
        {
            // Returns -1 when no equal item is found.
            return List.IndexOf(value);
        }

        public void Remove(ConnectionInfo value)
        {
            List.Remove(value);
        }            
    }
}
