/*
 * Base for application software that sits on a computer. It treats its parent as a ComputerNode
 * and holds two optional volume references, install and data, which start null and are set through
 * their properties.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Product;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Application;
using Lannoria.Schedule;
using Lannoria.Network.Node.Volume;

namespace Lannoria.Network.Node.Application 
{
	[Serializable]
	public  abstract class ApplicationNode:SoftwareNode
	{		
		protected ApplicationNode(string name,ComputerNode parent):base(name,parent)
		{	
		}
		protected ApplicationNode(ApplicationDevice applicationDefinition,string name,ComputerNode parent):base(applicationDefinition,name,parent)
		{
		}
		public VolumeNode InstallVolume
		{
			get
			{
				return(installVolume);
			}
			set
			{
				installVolume = value;
			}
		}
		public VolumeNode DataVolume
		{
			get
			{
				return(dataVolume);
			}
			set
			{
				dataVolume = value;
			}
		}		
		public ComputerNode Computer
		{
			get
			{
				// The cast throws if Parent has since been set to a compound node that is not a
				// ComputerNode.
				return ((ComputerNode)Parent);
			}
		}
		public override Node[] Associations
		{
			get
			{
				// Callers receive null here, not an empty array.
				return null;
			}
		}
		private VolumeNode installVolume = null;
		private VolumeNode dataVolume = null;
	}		
}
