using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of NAS servers.
	/// </summary>
	[Serializable]
	public class NasServerMap : DeviceMap
	{
	}
}
