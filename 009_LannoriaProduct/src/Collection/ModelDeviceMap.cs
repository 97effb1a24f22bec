using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of models.
	/// </summary>
	[Serializable]
	public class ModelDeviceMap : DeviceMap
	{
	}
}
