using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of automation expansions.
	/// </summary>
	[Serializable]
	public class ExpansionMap : DeviceMap
	{
	}
}
