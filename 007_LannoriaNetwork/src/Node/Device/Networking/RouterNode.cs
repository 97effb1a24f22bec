/*
 * Gives a networking node its device definition typed as a Router, backed by the same storage as
 * the base property.
 */
namespace Lannoria.Network.Node.Device.Networking
{
    #region

    using System;
    using Lannoria.Product.Definition.Network;

    #endregion

    [Serializable]
    public class RouterNode : NetworkingNode
    {
        #region Constructors and Destructors

        public RouterNode( string name, CompoundConnectedNode parent )
            : base( name, parent ) {}

        public RouterNode( Router routerDefinition, string name, CompoundConnectedNode parent )
            : base( routerDefinition, name, parent ) {}

        #endregion

        #region Properties

        /// <summary>
        /// Because this hides rather than overrides, only callers that hold a RouterNode reference
        /// see the Router-typed property.
        /// </summary>
        public new Router DeviceDefinition
        {
            get
            {
                return ( Router )base.DeviceDefinition;
            }
            set
            {
                // Writing through the base setter means the base getter returns this same Router
                // object.
                base.DeviceDefinition = value;
            }
        }

        #endregion
    }
}
