/*
 * Gives a networking node its device definition typed as a Gateway, backed by the same storage as
 * the base property.
 */
namespace Lannoria.Network.Node.Device.Networking
{
    #region

    using System;
    using Lannoria.Product.Definition.Network;

    #endregion

    [Serializable]
    public class GatewayNode : NetworkingNode
    {
        #region Constructors and Destructors

        public GatewayNode( string name, CompoundConnectedNode parent )
            : base( name, parent ) {}

        public GatewayNode( Gateway gatewayDefinition, string name, CompoundConnectedNode parent )
            : base( gatewayDefinition, name, parent ) {}

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base property rather than overriding it, so code holding a NetworkingNode
        /// reference gets the base property instead.
        /// </summary>
        public new Gateway DeviceDefinition
        {
            get
            {
                // A null definition comes back as null, while a base value that is not a Gateway
                // throws InvalidCastException.
                return ( Gateway )base.DeviceDefinition;
            }
            set
            {
                base.DeviceDefinition = value;
            }
        }

        #endregion
    }
}
