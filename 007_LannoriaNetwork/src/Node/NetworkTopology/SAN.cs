/*
 * A serializable topology node that hands its name and an optional parent, null by default, to the
 * base constructor.
 */
using System;

namespace Lannoria.Network.Node.NetworkTopology
{
    /// <summary>
    /// Summary description for SAN.
    /// </summary>
    [Serializable()]
    public class SAN : TopologyNode
    {
        public SAN(string name) : base(name,null)
        {
        }

        public SAN(string name, CompoundConnectedNode parent) : base (name,parent)
        {
        }
    }
}
