using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of automation devices.
	/// </summary>
	[Serializable]
	public class AutomationMap : DeviceMap
	{
	}
}
