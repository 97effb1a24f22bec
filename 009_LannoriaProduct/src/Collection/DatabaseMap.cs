using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of databases.
	/// </summary>
	[Serializable]
	public class DatabaseMap : DeviceMap
	{
	}
}
