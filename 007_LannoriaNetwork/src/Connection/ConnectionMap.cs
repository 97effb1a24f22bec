/*
 * Keeps a list of Connection objects on top of CollectionBase, with typed add, insert, find,
 * remove and index methods.
 */
using System;
using System.Collections;

namespace Lannoria.Network.Connection
{
    /// <summary>
    /// Summary description for ConnectionMap.
    /// </summary>
    [Serializable]
    internal class ConnectionMap : CollectionBase
    {
        public ConnectionMap()
        {
        }

        public void Add(Connection connection)
        {
            List.Add(connection);
        }

        public void Insert(int index, Connection connection)
        {
            List.Insert(index, connection);
        }

        public int IndexOf(Connection connection)
        {
            return List.IndexOf(connection);
        }

        public void Remove(Connection connection)
        {
            List.Remove(connection);
        }

        public virtual Connection this[int index]
        {
            // Returns the stored object cast back to Connection; an out-of-range index throws from
            // the underlying list.
            get { return (Connection) (List[index]); }
        }
    }
}
