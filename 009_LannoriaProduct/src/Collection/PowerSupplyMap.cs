using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of power supplies.
	/// </summary>
	[Serializable]
	public class PowerSupplyMap : DeviceMap
	{
	}
}
