namespace Lannoria.Network.Node.Workload
{
	/// <summary>
	/// Kind of data a server handles; Other covers any user-defined workload.
	/// </summary>
	public enum EnumWorkload : int
	{
		// file & print servers
		FileAndPrint,

		// Query databases
		Database,

		// Images - Image Databases
		Image,

		// Any other user defined
		Other
	}
}
