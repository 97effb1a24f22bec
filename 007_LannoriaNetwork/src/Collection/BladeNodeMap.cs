/*
 * Stores BladeNode objects in the inherited NodeDictionary storage, keyed by each node's GUID,
 * through typed add, remove, lookup and membership wrappers.
 */
using System;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class BladeNodeMap : NodeDictionary
	{
		#region Constructors

		public BladeNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base; the parameterless overload
		/// passes none.
		/// </summary>
		public BladeNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		/// <summary>
		/// There is no existing-key check, so a node whose GUID is already present goes straight to
		/// the underlying dictionary's Add.
		/// </summary>
		public void Add( BladeNode node )
		{
			Dictionary.Add( node.GUID, node );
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
		/// Hides the base indexer so callers get a BladeNode; the getter casts whatever value is
		/// stored under the key.
		/// </summary>
		public new BladeNode this[Guid key]
		{
			get
			{
				return ( BladeNode )Dictionary[key];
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

		/// <summary>
		/// Tells the base class that entries are keyed by Guid.
		/// </summary>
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
				return typeof( BladeNode );
			}
		}

		#endregion
	}
}
