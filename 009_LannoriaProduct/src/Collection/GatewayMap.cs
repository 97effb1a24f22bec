using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of gateways.
	/// </summary>
	[Serializable]
	public class GatewayMap : DeviceMap
	{
	}
}
