/*
 * An abstract pass-through node that also acts as a device: its device definition is kept in a
 * helper object, and the device properties forward to that helper, which decides whether the node
 * counts as an actual device or a placeholder.
 */
using System;

using Lannoria.Network.Connector;
using Lannoria.Network.Node.Device.Storage;



namespace Lannoria.Network.Node.Device
{
	[Serializable]
	public abstract class PassthroughDeviceNode : PassthroughNode, IDeviceNode
	{

		#region Constructors

		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="parent"></param>
		protected PassthroughDeviceNode(string name, CompoundConnectedNode parent)
			: base(name,parent)
		{

		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="deviceDefinition"></param>
		/// <param name="name"></param>
		/// <param name="parent"></param>
		protected PassthroughDeviceNode(Product.Definition.Device deviceDefinition, string name, CompoundConnectedNode parent)
			: base(name,parent)
		{
			// Goes through the property setter. The helper already exists here because field
			// initializers run before the base constructor.
			this.DeviceDefinition = deviceDefinition;
		}
		#endregion

		#region IDeviceNode Members 

		/// <summary>
		/// No code in this class replaces it, so the forwarding properties below never see it null.
		/// </summary>
		private DeviceDefinitionHelper devHelper = new DeviceDefinitionHelper();
		public Product.Definition.Device DeviceDefinition
		{
			get { return this.devHelper.DeviceDefinition; }
			set { this.devHelper.DeviceDefinition = value;}
		}

		public bool IsActualDevice
		{
			get { return this.devHelper.IsActualDevice; }
		}

		public bool IsPlaceholder
		{
			get { return this.devHelper.IsPlaceholder; }
		}
		#endregion

	}
}
