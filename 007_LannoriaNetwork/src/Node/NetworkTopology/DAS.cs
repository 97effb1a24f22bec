/*
 * A serializable topology node whose constructors pass the name and an optional parent to the
 * base, which is null when omitted.
 */
using System;

namespace Lannoria.Network.Node.NetworkTopology
{
    /// <summary>
    /// Summary description for DAS.
    /// </summary>
    [Serializable()]
    public class DAS : TopologyNode
    {
        public DAS(string name) : base(name,null)
        {
        }

        public DAS(string name, CompoundConnectedNode parent) : base(name,parent)
        {
        }
    }
}
