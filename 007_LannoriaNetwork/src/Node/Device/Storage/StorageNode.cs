/*
 * Storage device contract adding one external connector, its volumes and a settable average
 * bandwidth usage.
 */
using Lannoria.Product.Definition;
using Lannoria.Network.Connector;
using Lannoria.Network.Collection;
using Lannoria.Common.Quantity;

namespace Lannoria.Network.Node.Device.Storage
{
	public interface StorageNode : IDeviceNode
	{
		Connector.Connector ExternalConnector{get;}
	
		VolumeMap Volumes{get;}

		Bandwidth AverageUsage {get; set;}

	}
}
