/*
 * Connector families; Network.cs looks up card connectors by the FC family.
 */
using System;

namespace Lannoria.Network.Connector.Family
{
	public enum EnumConnectorFamily
	{
		Generic,
		USB, 
		IDE, 
		SCSI,
		PCI, 
		FC,
		Ethernet,
		ATAPI,
		Memory,
		SocketA
	}
}
