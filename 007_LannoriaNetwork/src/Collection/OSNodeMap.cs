/*
 * Stores OSNode objects in the inherited NodeDictionary storage, keyed by GUID, ignoring repeat
 * adds, and can merge another OSNodeMap.
 */
using System;
using Lannoria.Network.Node.OS;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class OSNodeMap : NodeDictionary
	{
		#region Constructors

		public OSNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public OSNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( OSNode os )
		{
			// Skips an OS whose GUID is already a key, so the first node stored under that GUID
			// stays.
			if( !Contains( os.GUID ) )
			{
				Dictionary.Add( os.GUID, os );
			}
		}

		/// <summary>
		/// Merges through the single-node Add, so merging a map with overlapping GUIDs keeps this
		/// map's existing entries; for example, merging {A, B} into {A} adds only B.
		/// </summary>
		public void Add( OSNodeMap OSs )
		{
			foreach( OSNode os in OSs )
			{
				this.Add( os );
			}
		}

		#endregion

		#region IDictionary Members

		public void Remove( Guid key )
		{
			Dictionary.Remove( key );
		}

		public void Clear()
		{
			Dictionary.Clear();
		}

		/// <summary>
		/// Hides the base indexer so callers get an OSNode; the getter casts the stored value.
		/// </summary>
		public new OSNode this[Guid key]
		{
			get
			{
				return ( OSNode )Dictionary[key];
			}

			set
			{
				Dictionary[key] = value;
			}
		}

		public bool Contains( Guid key )
		{
			return Dictionary.Contains( key );
		}

		#endregion

		#region MapEvents Implementation Members

		public override Type KeyType
		{
			get
			{
				return typeof( Guid );
			}
		}

		public override Type ValueType
		{
			get
			{
				return typeof( OSNode );
			}
		}

		#endregion
	}
}
