using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of blade servers. Add keeps the first entry per key, while the indexer setter
	/// replaces it.
	/// </summary>
	[Serializable]
	public class BladeMap : DeviceMap
	{
		public BladeMap()
		{}

		public new Lannoria.Product.Definition.Computer.Blade this [string key]
		{
			get { return (Lannoria.Product.Definition.Computer.Blade)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		/// <summary>
		/// A null key or device, or a key already present, is ignored without error.
		/// </summary>
		public void Add( string key, Lannoria.Product.Definition.Computer.Blade obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}
	}
}
