/*
 * Keyed store of network Switch definitions over DeviceMap's dictionary. Add ignores a null key or
 * value and leaves an existing key unchanged.
 */
using System.Diagnostics;                  
using System;                   

using Lannoria.Product.Definition;
using Lannoria.Collection;
using Lannoria.Product.Definition.Computer;

using Lannoria.Product.Definition.Network; 

namespace Lannoria.Product.Collection
{
	[Serializable]
	public class SwitchMap : DeviceMap
	{		
		/// <summary>
		/// The fully qualified type binds the indexer and Add to the Network namespace's Switch,
		/// whatever the other imports bring in.
		/// </summary>
		public Lannoria.Product.Definition.Network.Switch this [string key]
		{
			get { return (Lannoria.Product.Definition.Network.Switch)Dictionary[key]; }
			set { Dictionary[key] = value; }
		}

		public void Add( string key, Lannoria.Product.Definition.Network.Switch obj )
		{
			if ( key == null || obj == null )
				return;

			if ( Dictionary.Contains(key))
				return;

			Dictionary.Add(key,obj);
		}
	}
}
