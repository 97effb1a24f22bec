using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of server-less backup devices.
	/// </summary>
	[Serializable]
	public class ServerLessBackupMap : DeviceMap
	{
	}
}
