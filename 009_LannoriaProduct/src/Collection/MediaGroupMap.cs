using System;                   

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of media groups.
	/// </summary>
	[Serializable]
	public class MediaGroupMap : DeviceMap
	{
		/// <summary>
		/// The default media group is the first one in the map (the catalogue holds one); null
		/// when the map is empty.
		/// </summary>
		public Lannoria.Product.Definition.Accessories.MediaGroup SelectDefault()
		{
			foreach (Lannoria.Product.Definition.Accessories.MediaGroup mediaGroup in this)
				return mediaGroup;
			return null;
		}
	}
}
