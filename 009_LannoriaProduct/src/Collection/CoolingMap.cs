using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of cooling parts.
	/// </summary>
	[Serializable]
	public class CoolingMap : DeviceMap
	{
	}
}
