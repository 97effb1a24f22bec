using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of operating systems.
	/// </summary>
	[Serializable]
	public class OperatingSystemMap : DeviceMap
	{
	}
}
