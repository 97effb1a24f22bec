using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of optical drives.
	/// </summary>
	[Serializable]
	public class OpticalMap : DeviceMap
	{
	}
}
