/*
 * Stores ProcessorNode objects in the inherited NodeDictionary storage, keyed by GUID, and can
 * merge another ProcessorNodeMap into this one.
 */
using System;
using Lannoria.Network.Node.Device.Computer.Part;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class ProcessorNodeMap : NodeDictionary
	{
		#region Constructors

		public ProcessorNodeMap()
		{ }

		/// <summary>
		/// Hands the owning compound node to the NodeDictionary base.
		/// </summary>
		public ProcessorNodeMap( CompoundConnectedNode parent )
			: base( parent )
		{ }

		#endregion

		#region Change Events

		public void Add( ProcessorNode node )
		{
			// There is no existing-key check, so a repeated GUID goes straight to the underlying
			// dictionary's Add.
			Dictionary.Add( node.GUID, node );
		}

		/// <summary>
		/// Casts each element enumerated from the other map to ProcessorNode and adds it through
		/// the single-node Add, so processors whose GUIDs already exist here meet that unchecked
		/// Add.
		/// </summary>
		public void Add( ProcessorNodeMap processors )
		{
			foreach( ProcessorNode proc in processors )
			{
				this.Add( proc );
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
		/// Hides the base indexer so callers get a ProcessorNode; the getter casts the stored
		/// value.
		/// </summary>
		public new ProcessorNode this[Guid key]
		{
			get
			{
				return ( ProcessorNode )Dictionary[key];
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
				return typeof( ProcessorNode );
			}
		}
		#endregion
	}
}
