using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of autoloaders.
	/// </summary>
	[Serializable]
	public class AutoLoaderMap : DeviceMap
	{
	}
}
