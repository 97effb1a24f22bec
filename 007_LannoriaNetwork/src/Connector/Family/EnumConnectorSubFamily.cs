namespace Lannoria.Network.Connector.Family
{
	/// <summary>
	/// Each entry belongs to the family named by its prefix; Generic matches no particular family.
	/// </summary>
	public enum EnumConnectorSubFamily
	{
		Generic,
		// USB
		USB_Generic,
		
		// IDE
		IDE_Generic,

		// SCSI
		SCSI_Generic,

		// PCI
		PCI_Slow, PCI_Fast,
		
		// FC
		FC_Traditional, FC_Modern,
		
		//Ethernet
		Ethernet_Traditional, Ethernet_Fast,

		// ATAPI - CD Rom, CD-RW, etc
		ATAPI_Generic,

		// Monster inside computer
		Memory_Generic,

		// Socket A
		SocketA_Generic
	}
}
