/*
 * Stores ComputerNode objects in the inherited NodeDictionary storage, keyed by GUID, and, unlike
 * most sibling maps, ignores a second add of the same GUID.
 */
using System;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class ComputerNodeMap : NodeDictionary
	{
		#region Constructors

		public ComputerNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public ComputerNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( ComputerNode node )
		{
			// Reads as "not contained": a node whose GUID is already a key is skipped, so the
			// first node added under that GUID stays.
			if( !Contains( node ) == true )
			{
				Dictionary.Add( node.GUID, node );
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

		public new ComputerNode this[Guid key]
		{
			get
			{
				return ( ComputerNode )Dictionary[key];
			}

			set
			{
				Dictionary[key] = value;
			}
		}

		/// <summary>
		/// Checks by the node's GUID rather than by the object, so two different ComputerNode
		/// instances with equal GUIDs count as the same entry.
		/// </summary>
		public bool Contains( ComputerNode key )
		{
			return Dictionary.Contains( key.GUID );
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
				return typeof( ComputerNode );
			}
		}

		#endregion
	}
}
