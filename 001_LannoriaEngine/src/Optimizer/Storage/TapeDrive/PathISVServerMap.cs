using System;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.Engine.Optimizer.Storage.TapeDrive
{
    /// <summary>
    /// Groups backup paths by the server that owns the ISV, so each server's paths can be spread
    /// across drives as a set.
    /// </summary>
    [Serializable]
    public class PathISVServerMap : NodeDictionary
    {
        public PathISVServerMap()
        {
        }
        public PathISVServerMap(CompoundConnectedNode parent) : base(parent)
        {
        }

        /// <summary>
        /// Add path to the map.
        /// 1. Path defines with which use ISV running on which server attempted to connect towards Nearline storage
        /// 2. Map will indicate what all paths each server has with nearline storage
        /// </summary>
        public new void Add(Path path)
        {
            // The first path seen for a server creates its list; later paths are appended in order
            // of arrival.
            ComputerNode computer=path.ISV.Computer;
            if (!this.Contains(computer))
                Dictionary.Add(computer, new PathArray());
            this[computer].Add(path);
        }

        public new void Remove(ComputerNode computer)
        {
            Dictionary.Remove(computer);
        }

        public PathArray this[ComputerNode computer]
        {
            get
            {
                // Returns null for a server that has no paths; it does not throw.
                return (PathArray)Dictionary[computer];
            }
        }


        public bool Contains(ComputerNode computer)
        {
            return Dictionary.Contains(computer);
        }

        public override Type KeyType
        {
            get { return typeof(ComputerNode); }
        }

        public override Type ValueType
        {
            get { return typeof(Path); }
        }
    }
}
