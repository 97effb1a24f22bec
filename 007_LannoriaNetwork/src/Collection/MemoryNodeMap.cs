/*
 * Stores MemoryNode objects in the inherited NodeDictionary storage, keyed by GUID, and can merge
 * another MemoryNodeMap into this one.
 */
using System;
using Lannoria.Network.Node.Device.Computer.Part;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class MemoryNodeMap : NodeDictionary
	{
		#region Constructors

		public MemoryNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public MemoryNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( MemoryNode node )
		{
			// There is no existing-key check, so a repeated GUID goes straight to the underlying
			// dictionary's Add.
			Dictionary.Add( node.GUID, node );
		}

		/// <summary>
		/// Casts each element enumerated from the other map to MemoryNode and adds it through the
		/// single-node Add, so modules whose GUIDs already exist here meet that unchecked Add.
		/// </summary>
		public void Add( MemoryNodeMap memories )
		{
			foreach( MemoryNode mem in memories )
			{
				this.Add( mem );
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
		/// Hides the base indexer so callers get a MemoryNode; the getter casts the stored value.
		/// </summary>
		public new MemoryNode this[Guid key]
		{
			get
			{
				return ( MemoryNode )Dictionary[key];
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
				return typeof( MemoryNode );
			}
		}

		#endregion
	}
}
