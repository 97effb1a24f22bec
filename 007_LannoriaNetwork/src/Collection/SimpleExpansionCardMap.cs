/*
 * Stores SimpleExpansionCard objects in the inherited NodeDictionary storage, keyed by each card's
 * GUID, through typed add, remove, lookup and membership wrappers.
 */
using System;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class SimpleExpansionCardMap : NodeDictionary
	{
		#region Constructors

		public SimpleExpansionCardMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base; the parameterless overload
		/// passes none.
		/// </summary>
		public SimpleExpansionCardMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( SimpleExpansionCard node )
		{
			// There is no existing-key check, so a card whose GUID is already present goes
			// straight to the underlying dictionary's Add.
			this.Dictionary.Add( node.GUID, node );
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
		/// Hides the base indexer so callers get a SimpleExpansionCard; the getter casts the stored
		/// value.
		/// </summary>
		public new SimpleExpansionCard this[Guid key]
		{
			get
			{
				return ( SimpleExpansionCard )this.Dictionary[key];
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
				return typeof( SimpleExpansionCard );
			}
		}

		#endregion
	}
}
