/*
 * Gives a networking node its device definition typed as a Switch, backed by the same storage as
 * the base property.
 */
namespace Lannoria.Network.Node.Device.Networking
{
    #region

    using System;
    using Lannoria.Product.Definition.Network;

    #endregion

    [Serializable]
    public class SwitchNode : NetworkingNode
    {
        #region Constructors and Destructors

        public SwitchNode( string name, CompoundConnectedNode parent )
            : base( name, parent ) {}

        public SwitchNode( Switch SwitchDefinition, string name, CompoundConnectedNode parent )
            : base( SwitchDefinition, name, parent ) {}

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base property rather than overriding it, so a NetworkingNode reference reaches
        /// the untyped base property instead.
        /// </summary>
        public new Switch DeviceDefinition
        {
            get
            {
                // A null definition comes back as null, while a stored definition of another type
                // throws InvalidCastException.
                return ( Switch )base.DeviceDefinition;
            }
            set
            {
                base.DeviceDefinition = value;
            }
        }

        #endregion
    }
}
