using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of automation expansions. Add keeps the first entry per key, while the indexer setter
	/// replaces it.
	/// </summary>
	[Serializable]
	public class ExpansionMap : DeviceMap
	{
		public ExpansionMap()
		{}

		public new Lannoria.Product.Definition.Storage.Expansion this [string key]
		{
			get { return (Lannoria.Product.Definition.Storage.Expansion)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		/// <summary>
		/// A null key or device, or a key already present, is ignored without error.
		/// </summary>
		public void Add( string key, Lannoria.Product.Definition.Storage.Expansion obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}
	}
}
