/*
 * Stores ISVNode objects in the inherited NodeDictionary storage, keyed by GUID, and can merge
 * another ISVNodeMap into this one.
 */
using System;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class ISVNodeMap : NodeDictionary
	{
		#region Constructors

		public ISVNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public ISVNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( ISVNode node )
		{
			// There is no existing-key check, so a repeated GUID goes straight to the underlying
			// dictionary's Add.
			Dictionary.Add( node.GUID, node );
		}

		/// <summary>
		/// Casts each element enumerated from the other map to ISVNode and adds it through the
		/// single-node Add, so overlapping GUIDs meet that unchecked Add.
		/// </summary>
		public void Add( ISVNodeMap isvs )
		{
			foreach( ISVNode isv in isvs )
			{
				this.Add( isv );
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
		/// Hides the base indexer so callers get an ISVNode; the getter casts the stored value.
		/// </summary>
		public new ISVNode this[Guid key]
		{
			get
			{
				return ( ISVNode )Dictionary[key];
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
				return typeof( ISVNode );
			}
		}

		#endregion
	}
}
