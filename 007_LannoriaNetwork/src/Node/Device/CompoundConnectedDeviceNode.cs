/*
 * Gives a compound node a device definition, keeping the definition and the flags derived from it
 * in a DeviceDefinitionHelper owned by each instance and forwarding to it.
 */
namespace Lannoria.Network.Node.Device {
	[System.Serializable]
	public abstract class CompoundConnectedDeviceNode : CompoundConnectedNode, IDeviceNode {
		protected CompoundConnectedDeviceNode( string name, CompoundConnectedNode parent )
			: base( name, parent ) {
		}

		protected CompoundConnectedDeviceNode( Lannoria.Product.Definition.Device deviceDefinition, string name, CompoundConnectedNode parent )
			: base( name, parent ) {
			DeviceDefinition = deviceDefinition;
		}

		public Lannoria.Product.Definition.Device DeviceDefinition {
			get {
				return devHelper.DeviceDefinition;
			}
			set {
				devHelper.DeviceDefinition = value;
			}
		}

		public bool IsActualDevice {
			get {
				return devHelper.IsActualDevice;
			}
		}

		public bool IsPlaceholder {
			get {
				return devHelper.IsPlaceholder;
			}
		}

		/// <summary>
		/// Field initializers run before the base constructor call, so the helper already exists
		/// when a constructor assigns DeviceDefinition.
		/// </summary>
		private DeviceDefinitionHelper devHelper = new DeviceDefinitionHelper();

	}
}
