using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of servers.
	/// </summary>
	[Serializable]
	public class ServerMap : DeviceMap
	{
	}
}
