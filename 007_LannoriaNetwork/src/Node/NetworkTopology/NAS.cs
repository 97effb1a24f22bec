/*
 * A serializable topology node that forwards its name and parent to the base, using null when no
 * parent is given.
 */
using System;

namespace Lannoria.Network.Node.NetworkTopology
{
    /// <summary>
    /// Summary description for NAS.
    /// </summary>
    [Serializable()]
    public class NAS : TopologyNode
    {
        public	NAS(string name) : base(name,null)
        {
        }

        public NAS(string name, CompoundConnectedNode parent) : base(name,parent)
        {
        }
    }
}
