/*
 * Stores StorageControllerCard objects in the inherited NodeDictionary storage, keyed by GUID. It
 * can merge another map, remove by key or by card, and hand back one arbitrary card.
 */
using System;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class StorageControllerCardMap : NodeDictionary
	{
		#region Constructors

		public StorageControllerCardMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public StorageControllerCardMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( StorageControllerCard node )
		{
			// There is no existing-key check, so a repeated GUID goes straight to the underlying
			// dictionary's Add.
			Dictionary.Add( node.GUID, node );
		}

		/// <summary>
		/// Casts each element enumerated from the other map to StorageControllerCard and adds it
		/// through the single-card Add, so overlapping GUIDs meet that unchecked Add.
		/// </summary>
		public void Add( StorageControllerCardMap storageControllers )
		{
			foreach( StorageControllerCard sc in storageControllers )
			{
				this.Add( sc );
			}
		}


		#endregion

		#region IDictionary Members

		public void Remove( Guid key )
		{
			Dictionary.Remove( key );
		}

		/// <summary>
		/// Removes by the card's GUID, so a different instance carrying the same GUID removes the
		/// stored card.
		/// </summary>
		public void Remove( StorageControllerCard card )
		{
			this.Dictionary.Remove( card.GUID );
		}

		public void Clear()
		{
			Dictionary.Clear();
		}

		/// <summary>
		/// Hides the base indexer so callers get a StorageControllerCard; the getter casts the
		/// stored value.
		/// </summary>
		public new StorageControllerCard this[Guid key]
		{
			get
			{
				return ( StorageControllerCard )Dictionary[key];
			}

			set
			{
				Dictionary[key] = value;
			}
		}

		/// <summary>
		/// Returns the first card the base enumerator yields, or null when the map is empty; the
		/// order comes from the enumerator, not from insertion.
		/// </summary>
		public StorageControllerCard SelectFirst()
		{
			foreach( StorageControllerCard sc in this )
			{
				return sc;
			}

			return null;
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
				return typeof( StorageControllerCard );
			}
		}

		#endregion
	}
}
