/*
 * Groups the bridge, gateway, router and switch maps into one composite dictionary for
 * NetworkingNode values, with typed add and remove that pass straight to the base.
 */
using System;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Collection;

namespace Lannoria.Network.Collection.Composite
{
	[Serializable]
	public class NetworkingNodeMap : NodeCompositeDictionary
	{
		public NetworkingNodeMap( BridgeNodeMap bridgeNodeMap, GatewayNodeMap gatewayNodeMap, 
			RouterNodeMap routerNodeMap, SwitchNodeMap switchNodeMap
			) : base()
		{
			// No cable map is registered here, unlike DeviceNodeMap.
			Add( bridgeNodeMap );
			Add( gatewayNodeMap );
			Add( routerNodeMap );
			Add( switchNodeMap );
		}

		public void Add( NetworkingNode node )
		{
			base.Add( node );
		}

		public void Remove( NetworkingNode node )
		{
			base.Remove( node );
		}

		public override Type KeyType   { get { return typeof( Guid ); } }
		public override Type ValueType { get { return typeof( NetworkingNode ); } }
	}
}
