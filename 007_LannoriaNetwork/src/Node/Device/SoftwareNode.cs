/*
 * Abstract base for software nodes that adds no members and only passes either constructor, with
 * or without a product device definition, to AssociatedDeviceNode.
 */
using System;
using Lannoria.Product.Definition;
namespace Lannoria.Network.Node.Device 
{
	[Serializable]
	public abstract class SoftwareNode:AssociatedDeviceNode
	{
		protected SoftwareNode(string name,CompoundConnectedNode parent):base(name,parent)
		{
		}
		protected SoftwareNode(Lannoria.Product.Definition.Device softwareDefinition,string name,CompoundConnectedNode parent):base(softwareDefinition,name,parent)
		{ 
		}
	}
}
