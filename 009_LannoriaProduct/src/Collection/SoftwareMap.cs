using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of software.
	/// </summary>
	[Serializable]
	public class SoftwareMap : DeviceMap
	{
	}
}
