/*
 * Abstract base for associated nodes that are devices. Each instance hands its device definition
 * and its actual-device and placeholder flags to its own DeviceDefinitionHelper. The two-argument
 * constructor leaves the definition at the helper's default, and the three-argument one sets it
 * after base construction.
 */
using System;
using Lannoria.Product.Definition;
using Lannoria.Collection;
using Lannoria.Network;
using Lannoria.Network.Edge;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Volume;

namespace Lannoria.Network.Node.Device
{
	//********************************************
	//********************************************
	// AssociatedDeviceNode Class
	//********************************************
	//******************************************** 
	
	[Serializable]
	public abstract class AssociatedDeviceNode : AssociatedNode, IDeviceNode
	{
		#region Constructor
		protected AssociatedDeviceNode (string name, CompoundConnectedNode parent) : base (name, parent)
		{
		}
		protected AssociatedDeviceNode (Lannoria.Product.Definition.Device associatedDevice, string name, CompoundConnectedNode parent) : base (name, parent)
		{
			DeviceDefinition = associatedDevice;
		}
		#endregion
		#region Attribute
		public Lannoria.Product.Definition.Device DeviceDefinition
		{
			get
			{
				return devHelper.DeviceDefinition;
			}
			set
			{
				devHelper.DeviceDefinition = value;
			}
		}
		public bool IsActualDevice
		{
			get
			{
				return devHelper.IsActualDevice;
			}
		}
		public bool IsPlaceholder
		{
			get
			{
				return devHelper.IsPlaceholder;
			}
		}
		/// <summary>
		/// Initialized at the field, so it exists before either constructor body runs, including
		/// the setter call in the second one.
		/// </summary>
		private DeviceDefinitionHelper devHelper = new DeviceDefinitionHelper ();
		#endregion
	}
}
