using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of bridges.
	/// </summary>
	[Serializable]
	public class BridgeMap : DeviceMap
	{
	}
}
