/*
 * Stores HardDiskNode objects in the inherited NodeDictionary storage, keyed by GUID, and can
 * merge another HardDiskNodeMap into this one.
 */
using System;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class HardDiskNodeMap : NodeDictionary
	{
		#region Constructors

		public HardDiskNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public HardDiskNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( HardDiskNode node )
		{
			// There is no existing-key check, so a repeated GUID goes straight to the underlying
			// dictionary's Add.
			this.Dictionary.Add( node.GUID, node );
		}

		/// <summary>
		/// Casts each element enumerated from the other map to HardDiskNode and adds it through the
		/// single-disk Add, so disks whose GUIDs already exist here meet that unchecked Add.
		/// </summary>
		public void Add( HardDiskNodeMap hds )
		{
			foreach( HardDiskNode hd in hds )
			{
				this.Add( hd );
			}
		}

		#endregion

		#region IDictionary Members

		public void Remove( Guid key )
		{
			this.Dictionary.Remove( key );
		}

		public void Clear()
		{
			this.Dictionary.Clear();
		}

		/// <summary>
		/// Hides the base indexer so callers get a HardDiskNode; the getter casts the stored value.
		/// </summary>
		public new HardDiskNode this[Guid key]
		{
			get
			{
				return ( HardDiskNode )this.Dictionary[key];
			}

			set
			{
				this.Dictionary[key] = value;
			}
		}

		public bool Contains( Guid key )
		{
			return this.Dictionary.Contains( key );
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
				return typeof( HardDiskNode );
			}
		}

		#endregion
	}
}
