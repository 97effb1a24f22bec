using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of routers.
	/// </summary>
	[Serializable]
	public class RouterMap : DeviceMap
	{
	}
}
