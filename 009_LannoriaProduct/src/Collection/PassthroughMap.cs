using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of passthrough devices. Add keeps the first entry per key, while the indexer setter
	/// replaces it.
	/// </summary>
	[Serializable]
	public class PassthroughMap : DeviceMap
	{
		public PassthroughMap()
		{}

		public new Lannoria.Product.Definition.Storage.Passthrough this [string key]
		{
			get { return (Lannoria.Product.Definition.Storage.Passthrough)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		/// <summary>
		/// A null key or device, or a key already present, is ignored without error.
		/// </summary>
		public void Add( string key, Lannoria.Product.Definition.Storage.Passthrough obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}
	}
}
