using System;
using System.Collections;

namespace Lannoria.Network.Collection
{
	// Quick Implementation of NetworkMap using DictionayBase
	// supposed to make it easier to create typed-safe Maps
	[Serializable]
	public class NetworkMap: DictionaryBase
	{
		// Strongly-typed and parameterized methods
		public void Add( string key, Network network )
		{
			// A second Add with the same name throws. The indexer setter replaces the entry
			// instead.
			Dictionary.Add( key, network );
		}
		public void Remove( string key )
		{
			Dictionary.Remove( key );
		}
		public void Clear()
		{
			Dictionary.Clear();
		}
		/// <summary>
		/// Reading a missing name returns null instead of throwing.
		/// </summary>
		public Network this[ string key ]
		{
			get
			{
				return (Network) Dictionary[ key ];
			}
			set
			{
				Dictionary[ key ] = value;
			}
		}
		public bool Contains( string key )
		{
			return Dictionary.Contains( key );
		}
	}
}
