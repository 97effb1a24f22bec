/*
 * Stores OpticalNode objects in the inherited NodeDictionary storage, keyed by GUID, can merge
 * another OpticalNodeMap, and can hand back one arbitrary member.
 */
using System;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class OpticalNodeMap : NodeDictionary
	{
		#region Constructors

		public OpticalNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public OpticalNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( OpticalNode node )
		{
			// There is no existing-key check, so a repeated GUID goes straight to the underlying
			// dictionary's Add.
			Dictionary.Add( node.GUID, node );
		}

		/// <summary>
		/// Casts each element enumerated from the other map to OpticalNode and adds it through the
		/// single-node Add.
		/// </summary>
		public void Add( OpticalNodeMap opticals )
		{
			foreach( OpticalNode optical in opticals )
			{
				this.Add( optical );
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
		/// Hides the base indexer so callers get an OpticalNode; the getter casts the stored value.
		/// </summary>
		public new OpticalNode this[Guid key]
		{
			get
			{
				return ( OpticalNode )Dictionary[key];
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

		/// <summary>
		/// Returns the first element the base enumerator yields, or null when the map is empty.
		/// Which drive that is depends on the enumeration order, not on insertion.
		/// </summary>
		public OpticalNode SelectSingle()
		{
			foreach( OpticalNode optical in this )
			{
				return optical;
			}

			return null;
		}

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
				return typeof( OpticalNode );
			}
		}
		#endregion
	}
}
