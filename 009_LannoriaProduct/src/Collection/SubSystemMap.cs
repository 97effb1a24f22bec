/*
 * Keyed store of SubSystem definitions over DeviceMap's dictionary. Add skips null arguments and
 * keeps the first value stored under a repeated key.
 */
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;

using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Collection
{
	[Serializable]
	public class SubSystemMap : DeviceMap
	{		
		/// <summary>
		/// With no access modifier this indexer is private, and its cast throws for a non-SubSystem
		/// value.
		/// </summary>
		SubSystem this [string key]
		{
			get { return (SubSystem)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		public void Add( string key, SubSystem obj )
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
