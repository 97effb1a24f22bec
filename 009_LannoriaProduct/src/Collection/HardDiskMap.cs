using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of hard disks.
	/// </summary>
	[Serializable]
	public class HardDiskMap : DeviceMap
	{
	}
}
