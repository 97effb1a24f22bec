/*
 * Stores RAIDControllerChip objects in the inherited NodeDictionary storage, keyed by each chip's
 * GUID, through typed add, remove, lookup and membership wrappers.
 */
using System;
using Lannoria.Network.Node.Device.Chip;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class RAIDControllerChipMap : NodeDictionary
	{
		#region Constructors

		public RAIDControllerChipMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base; the parameterless overload
		/// passes none.
		/// </summary>
		public RAIDControllerChipMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		/// <summary>
		/// There is no existing-key check, so a chip whose GUID is already present goes straight to
		/// the underlying dictionary's Add.
		/// </summary>
		public void Add( RAIDControllerChip node )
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
		/// Hides the base indexer so callers get a RAIDControllerChip; the getter casts the stored
		/// value.
		/// </summary>
		public new RAIDControllerChip this[Guid key]
		{
			get
			{
				return ( RAIDControllerChip )Dictionary[key];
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
				return typeof( RAIDControllerChip );
			}
		}
		#endregion
	}
}
