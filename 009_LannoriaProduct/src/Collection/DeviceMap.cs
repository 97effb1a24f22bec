using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

namespace Lannoria.Product.Collection
{
	/// <summary>
	/// Keyed map of devices, the base of the typed device maps. Add keeps the first entry per key.
	/// </summary>
	[Serializable]
	public class DeviceMap : DictionaryEventBase
	{
		public DeviceMap()
		{}

		public Device this [string key]
		{
			get { return (Device)Dictionary[key]; }
		}

		/// <summary>
		/// A null key or device, or a key already present, is ignored without error.
		/// </summary>
		public void Add( string key, Device obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}

		public void Remove( string key )
		{
			Dictionary.Remove(key);
		}

		public bool Contains( string key )
		{
			return Dictionary.Contains(key);
		}

		public override Type KeyType
		{
			get { return typeof(string); }
		}

		public override Type ValueType
		{
			get { return typeof(Device); }
		}
	}
}
