/*
 * Stores DatabaseNode objects in the inherited NodeDictionary storage, keyed by GUID, and can
 * merge another DatabaseNodeMap into this one.
 */
using System;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class DatabaseNodeMap : NodeDictionary
	{
		#region Constructors

		public DatabaseNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public DatabaseNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( DatabaseNode node )
		{
			// There is no existing-key check, so a repeated GUID goes straight to the underlying
			// dictionary's Add.
			this.Dictionary.Add( node.GUID, node );
		}

		/// <summary>
		/// Enumerates the other map, casts each element to DatabaseNode, and adds it through the
		/// single-node Add. A GUID already present here therefore meets that unchecked Add.
		/// </summary>
		public void Add( DatabaseNodeMap dbs )
		{
			foreach( DatabaseNode database in dbs )
			{
				this.Add( database );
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
		/// Hides the base indexer so callers get a DatabaseNode; the getter casts the stored value.
		/// </summary>
		public new DatabaseNode this[Guid key]
		{
			get
			{
				return ( DatabaseNode )this.Dictionary[key];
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
				return typeof( DatabaseNode );
			}
		}

		#endregion
	}
}
