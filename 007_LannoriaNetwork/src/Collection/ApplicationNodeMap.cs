/*
 * Holds ApplicationNode objects keyed by each node's GUID, adding typed add, remove, lookup and
 * membership calls to NodeDictionary, whose insert and remove hooks report changes to the parent
 * node when one is set.
 */
using System;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Collection.Base;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class ApplicationNodeMap : NodeDictionary
	{
		public ApplicationNodeMap() : base() 
		{}

		public ApplicationNodeMap( Node.CompoundConnectedNode parent ) : base( parent )
		{}

		public void Add( ApplicationNode node )
		{
			Dictionary.Add( node.GUID, node );
		}

		public void Remove( Guid key )
		{
			Dictionary.Remove( key );
		}

		public void Clear()
		{
			Dictionary.Clear();
		}

		public ApplicationNode this[ Guid key ]
		{
			get
			{
				return (ApplicationNode) Dictionary[ key ];
			}
			set
			{
				// The setter stores the node under the key given, which the code does not compare
				// with the node's GUID.
				Dictionary[ key ] = value;
			}
		}

		public bool Contains( Guid key )
		{
			return Dictionary.Contains( key );
		}

        public override Type KeyType   { get { return typeof( Guid ); } }
        public override Type ValueType { get { return typeof( ApplicationNode ); } }
	}
}
