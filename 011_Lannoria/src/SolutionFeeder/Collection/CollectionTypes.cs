/*
 * Two typed list wrappers over CollectionBase, one for ComputerType and one for Connection
 * objects; each reads items by casting from the inherited List and passes add, membership and
 * removal calls straight to it.
 */
using System;
using Lannoria.SolutionFeeder.Definition.Nodes.Computer;
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;
using Lannoria.SolutionFeeder.Definition.Links;

namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// Summary description for ComputerTypeCollection.
    /// </summary>
    public class ComputerTypeCollection : CollectionEvenBase
    {
        /// <summary>
        /// Get-only access: an index outside 0 to Count-1 throws from the underlying list, and the
        /// cast holds because Add accepts only ComputerType.
        /// </summary>
        public ComputerType this[int index]
        {
            get{return (ComputerType)List[index];}	
        }

        /// <summary>
        /// Duplicates are kept, so the same object can be stored twice.
        /// </summary>
        public void Add(ComputerType obj)
        {
            List.Add(obj);
        }

        public bool Contains(ComputerType obj)
        {
            return List.Contains(obj);
        }

        public void Remove(ComputerType obj)
        {
            List.Remove(obj);
        }

        public ComputerTypeCollection()
        {
        }
    }

    /// <summary>
    /// Summary description for ConnectionCollection.
    /// </summary>
    public class ConnectionCollection : CollectionEvenBase
    {
        public Connection this[int index]
        {
            get{return (Connection)List[index];}	
        }

        public void Add(Connection obj)
        {
            List.Add(obj);
        }

        public bool Contains(Connection obj)
        {
            return List.Contains(obj);
        }

        /// <summary>
        /// Only the first entry that Equals the argument is removed.
        /// </summary>
        public void Remove(Connection obj)
        {
            List.Remove(obj);
        }

        public ConnectionCollection()
        {
        }
    }
}
