/*
 * Abstract node that exposes the inherited Behavior as a single-point behavior, stored through the
 * base property.
 */
using System;

namespace Lannoria.Network.Node
{
    [Serializable]
    public abstract class SingleEndedNode : SimpleConnectedNode
    {
        protected SingleEndedNode(string name, CompoundConnectedNode parent) : base(name, parent)
        {
        }

        public new Behavior.SinglePointBehavior Behavior
        {
            get
            {
                // Null passes through; a base behavior of another type makes this cast throw
                // InvalidCastException.
                return (Behavior.SinglePointBehavior)base.Behavior;
            }
            set
            {
                base.Behavior = value;
            }
        }
    }
}
