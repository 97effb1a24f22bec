/*
 * Abstract single-ended node that also carries a product device definition. The definition is held
 * in a DeviceDefinitionHelper created by the field initializer, so the helper already exists when
 * the constructor stores the definition. IsActualDevice and IsPlaceholder are answered by that
 * helper, and the name-only constructor leaves the definition unset.
 */
using System;
using Lannoria.Product.Definition;

namespace Lannoria.Network.Node.Device
{
    [Serializable]
    public abstract class SingleEndedDeviceNode : SingleEndedNode, IDeviceNode
    {
        #region Constructors

        protected SingleEndedDeviceNode(string name, CompoundConnectedNode parent)
            : base(name, parent)
        { }
        protected SingleEndedDeviceNode(Lannoria.Product.Definition.Device deviceDefinition, string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            DeviceDefinition = deviceDefinition;
        }
        #endregion

        #region IDeviceNode Members
        private DeviceDefinitionHelper devHelper = new DeviceDefinitionHelper();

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

        #endregion
    }
}
