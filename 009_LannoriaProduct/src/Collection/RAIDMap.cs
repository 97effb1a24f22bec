using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of RAID arrays.
	/// </summary>
	[Serializable]
	public class RAIDMap : DeviceMap
	{
	}
}
