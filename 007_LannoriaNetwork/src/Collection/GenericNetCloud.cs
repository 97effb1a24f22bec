/*
 * Holds nested GenericNetCloud instances under caller-chosen string keys, giving a tree of clouds
 * that is visible only inside this assembly.
 */
using System;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	internal class GenericNetCloud : NodeDictionary
	{
		#region Constructors

		public GenericNetCloud()
		{ }

		public GenericNetCloud( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		/// <summary>
		/// The key is whatever string the caller supplies, not a GUID read from the node, so the
		/// caller must keep keys unique.
		/// </summary>
		public void Add( string key, GenericNetCloud node )
		{
			Dictionary.Add( key, node );
		}

		#endregion

		#region IDictionary Members

		public void Remove( string key )
		{
			Dictionary.Remove( key );
		}

		public void Clear()
		{
			Dictionary.Clear();
		}

		/// <summary>
		/// Hides the base indexer with a string-keyed one; the getter casts the stored value to
		/// GenericNetCloud.
		/// </summary>
		public new GenericNetCloud this[string key]
		{
			get
			{
				return ( GenericNetCloud )Dictionary[key];
			}

			set
			{
				Dictionary[key] = value;
			}
		}

		/// <summary>
		/// Looks up by the same string key used in Add; there is no lookup by value.
		/// </summary>
		public bool Contains( string key )
		{
			return Dictionary.Contains( key );
		}

		#endregion
	}
}
