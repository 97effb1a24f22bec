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
		IP, TCP, UDP

	}
}
