using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of OBDR applications.
	/// </summary>
	[Serializable]
	public class OBDRMap : DeviceMap
	{
	}
}
