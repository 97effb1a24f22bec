using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of media groups. Add keeps the first entry per key, while the indexer setter
	/// replaces it.
	/// </summary>
	[Serializable]
	public class MediaGroupMap : DeviceMap
	{
		public MediaGroupMap()
		{}

		public new Lannoria.Product.Definition.Accessories.MediaGroup this [string key]
		{
			get { return (Lannoria.Product.Definition.Accessories.MediaGroup)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		/// <summary>
		/// A null key or device, or a key already present, is ignored without error.
		/// </summary>
		public void Add( string key, Lannoria.Product.Definition.Accessories.MediaGroup obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}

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
