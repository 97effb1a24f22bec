/*
 * Combines sixteen typed maps, four computer, seven storage and five networking, into one
 * composite dictionary over all devices. Adds and removes take the IDeviceNode interface, but only
 * objects that are also Node instances get through to the base.
 */
using System;

using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Collection;
using Lannoria.Collection;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection.Composite
{
	[Serializable]
	public class DeviceNodeMap : NodeCompositeDictionary
	{
		//note: internal constructor because would not have all Collections at creation time
		internal DeviceNodeMap( ServerNodeMap serverNodeMap, WorkStationNodeMap workStationNodeMap, BladeNodeMap bladeNodeMap, NASNodeMap nASNodeMap,
			AutoLoaderNodeMap autoLoaderNodeMap, AutomationNodeMap automationNodeMap, HardDiskNodeMap hardDiskNodeMap, OpticalNodeMap opticalNodeMap,
			RAIDNodeMap raidNodeMap, SubSystemNodeMap subSystemNodeMap, TapeDriveNodeMap tapeDriveNodeMap,
			BridgeNodeMap bridgeNodeMap, GatewayNodeMap gatewayNodeMap, RouterNodeMap routerNodeMap, SwitchNodeMap switchNodeMap, CableNodeMap cableNodeMap )
		{
			// computer
			Add( serverNodeMap );
			Add( workStationNodeMap );
			Add( bladeNodeMap );
			Add( nASNodeMap );

			// storage
			Add( autoLoaderNodeMap );
			Add( automationNodeMap );
			Add( hardDiskNodeMap );
			Add( opticalNodeMap );
			Add( raidNodeMap );
			Add( subSystemNodeMap );
			Add( tapeDriveNodeMap );

			// netwroking 
			Add( bridgeNodeMap );
			Add( gatewayNodeMap );
			Add( routerNodeMap );
			Add( switchNodeMap );
			Add( cableNodeMap );
		}

		public void Add( IDeviceNode device )
		{
			// An IDeviceNode that is not a Node throws a plain System.Exception, not
			// ExceptionNode, so callers catching ExceptionNode will not see it.
			if( device is Node.Node )
				base.Add( device as Node.Node );
			else
				throw new System.Exception( "IDeviceNode has to be Node" );
		}

		public void Remove( IDeviceNode device )
		{
			// Same check as Add; the node reaches the base Remove only after passing it.
			if( device is Node.Node )
				base.Remove( device as Node.Node );
			else
				throw new System.Exception( "IDeviceNode has to be Node" );
		}

		public override Type KeyType   { get { return typeof( Guid ); } }
		
		/// <summary>
		/// The value type is Node because the member maps hold computer, storage and networking
		/// nodes together.
		/// </summary>
		public override Type ValueType { get { return typeof( Node.Node ); } }
	}
}
