/*
 * A serializable compound node that can be built with or without a parent and reports no
 * sub-nodes.
 */
using System;

namespace Lannoria.Network.Node.Intranet
{
    /// <summary>
    /// Summary description for IntranetNode.
    /// </summary>
    [Serializable()]
    public class IntranetNode : CompoundConnectedNode
    {

        public	IntranetNode(string name) : base(name,null)
        {
        }

        public IntranetNode(string name, CompoundConnectedNode parent) :base(name,parent)
        {
        }

        /// <summary>
        /// Returns null rather than an empty array, so code walking sub-nodes must check for null.
        /// </summary>
        public override Node[] SubNodes{get { return null ;}}

    }
}
