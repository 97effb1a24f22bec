namespace Lannoria.Network.Connector
{
	/// <summary>
	/// Protocol over a link, kept separate from the physical connector, so one plug can carry
	/// several protocols.
	/// </summary>
	public enum EnumProtocol
	{
		Generic,
		
		// SAN
		FC, 
		
		// IDE
		ATA,
		
		// TCP/IP
		Ethernet,
		
		// Direct
		SCSI,
		
		// Softer
		USB,
		
		//Phone Line
		RS232,

		// Bus protocol
		PCI,

		// Softer - Actual FC, & Ethernet
		FibreEthernet,

		// Client server libraries
		FTP, HTTP,

		//Indirect - Router
		IP, TCP, UDP,

		// LAN link types offered on the network page
		GigE, FDDI, TR4, TR16, ATM_25Mb, ATM_OC3, ATM_OC12, DS1_T1, DS3_T3,
		OC_3_SONET, OC_12_SONET, OC_24_SONET,

		// No type chosen yet
		NONE

	}
}
