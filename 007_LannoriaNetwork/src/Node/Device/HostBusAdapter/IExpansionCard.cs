/*
 * Card contract: a settable system-bus connector plus read-only peripheral connectors.
 */
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;

namespace Lannoria.Network.Node.Device.HostBusAdapter
{	
	public interface IExpansionCard
	{
		Connector.Connector SystemBusConnector
		{
			get;
			set;
		}

		ConnectorList PeripheralConnectors
		{
			get;
		}
	}
}
