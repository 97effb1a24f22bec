using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of cables.
	/// </summary>
	[Serializable]
	public class CableMap : DeviceMap
	{
	}
}
