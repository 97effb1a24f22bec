using System;
using Lannoria.Network.Connector.Family;

namespace Lannoria.Network.Connector
{
	/// <summary>
	/// Numeric values are fixed explicitly at each group start so existing values stay stable when
	/// members are added in a group.
	/// </summary>
	public enum EnumPhysicalConnector : int
	{
		// generic connector
		Generic,

		// USB
		USB_1 = 1, USB_2, 

		// Interconnects for storage - IDE - SCSI
		IDE = 3, // No more specification like UDMA 133 has been defined yet.
		SCSI_Centronics, SCSI_VHDCI, SCSI_Micro_D ,

		// PCI alone will not be enough, we have to provide some more information[ Like speed ].
		// PCI-X are basically others interconnects so no need to implement.
		
		// Bus-Based Connectors
		PCI_100MHz = 7, PCI_133MHz, PCI_266MHz,
		
		// Fibre Channel Interconnects [Via Copper]
		FC_1GB = 10,FC_2GB, FC_10GB,
	
		/// <summary>
		/// Ethernet follows FC_10GB, which is 12, so 13 keeps the sequence unbroken.
		/// </summary>
		Ethernet_10Mbps = 13, Ethernet_100Mbps, Ethernet_1Gbps, 

		// CD-Rom - CD-R - CD-RW hang on IDE as of this writing,
		// so maybe we need to implement something later down the
		// line. Right now we don't know yet how to use them.
		ATAPI = 16,

		// Memory connection on Motherboard
		Memory = 17,

		// Processor Socket [common: Think AMD here]
		SocketA = 18
	}
}
