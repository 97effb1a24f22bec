using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of blade servers.
	/// </summary>
	[Serializable]
	public class BladeMap : DeviceMap
	{
	}
}
