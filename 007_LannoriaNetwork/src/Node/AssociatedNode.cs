/*
 * Abstract node whose parent is a CompoundConnectedNode and which must report its associated nodes
 * through Associations.
 */
using System;

namespace Lannoria.Network.Node
{
	[Serializable]
	public  abstract class AssociatedNode:Node
	{
		protected AssociatedNode(string name,CompoundConnectedNode parent):base(name,parent)
		{
		}
		public CompoundConnectedNode Parent
		{
			get
			{
				return(base.Parent);
			}
			set
			{
				base.Parent = value;
			}
		}
		abstract public Node[] Associations
		{
			get;
		}
	}
}
