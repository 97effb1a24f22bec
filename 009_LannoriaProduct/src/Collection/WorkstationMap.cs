/*
 * Keyed store of WorkStation definitions over DeviceMap's dictionary. Callers add, remove and test
 * by key, while the indexer stays private to the class.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;
using Lannoria.Product.Definition.Computer;


namespace Lannoria.Product.Collection
{
	[Serializable]
	public class WorkstationMap : DeviceMap
	{
		public WorkstationMap()
		{}

		WorkStation this [string key]
		{
			get { return (WorkStation)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		/// <summary>
		/// Null arguments and keys already present are ignored, so the first WorkStation stored
		/// under a key stays until Remove.
		/// </summary>
		public void Add( string key, WorkStation obj )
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
	}

}
