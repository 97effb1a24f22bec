using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of extension kits.
	/// </summary>
	[Serializable]
	public class ExtensionKitsMap : DeviceMap
	{
	}
}
