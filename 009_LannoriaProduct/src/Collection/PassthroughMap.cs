using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of passthrough devices.
	/// </summary>
	[Serializable]
	public class PassthroughMap : DeviceMap
	{
	}
}
