/*
 * Keyed store of TapeDrive definitions over DeviceMap's dictionary, with a public indexer and an
 * Add that skips null arguments and repeated keys.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Collection
{
	[Serializable]
	public class TapeDriveMap : DeviceMap
	{
		public TapeDriveMap()
		{}

		/// <summary>
		/// Unlike Add, the setter overwrites an existing key and accepts any value; the getter's
		/// cast throws if the stored value is not a TapeDrive.
		/// </summary>
		public Lannoria.Product.Definition.Storage.TapeDrive this [string key]
		{
			get { return (Lannoria.Product.Definition.Storage.TapeDrive)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		public void Add( string key, Lannoria.Product.Definition.Storage.TapeDrive obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}

		public bool Contains( string key )
		{
			return Dictionary.Contains(key);
		}
	}

}
