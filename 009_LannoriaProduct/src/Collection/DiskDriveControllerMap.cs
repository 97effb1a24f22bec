using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of disk drive controllers.
	/// </summary>
	[Serializable]
	public class DiskDriveControllerMap : DeviceMap
	{
	}
}
