using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of host bus adapters.
	/// </summary>
	[Serializable]
	public class HBAMap : DeviceMap
	{
	}
}
