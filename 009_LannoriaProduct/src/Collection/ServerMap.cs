using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of servers. Add keeps the first entry per key, while the indexer setter
	/// replaces it.
	/// </summary>
	[Serializable]
	public class ServerMap : DeviceMap
	{
		public ServerMap()
		{}

		public new Lannoria.Product.Definition.Computer.Server this [string key]
		{
			get { return (Lannoria.Product.Definition.Computer.Server)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		/// <summary>
		/// A null key or device, or a key already present, is ignored without error.
		/// </summary>
		public void Add( string key, Lannoria.Product.Definition.Computer.Server obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}
	}
}
