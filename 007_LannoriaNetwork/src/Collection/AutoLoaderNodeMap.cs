/*
 * Keeps AutoLoaderNode objects in a NodeDictionary keyed by GUID; the typed members only cast or
 * forward, and add or remove notifications reach a parent only when one was supplied.
 */
using System;
using Lannoria.Network.Collection.Base;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class AutoLoaderNodeMap : NodeDictionary
	{
		public AutoLoaderNodeMap() : base() 
		{}

		public AutoLoaderNodeMap( Node.CompoundConnectedNode parent ) : base( parent )
		{}

		public void Add( AutoLoaderNode node )
		{
			// The key comes from the node itself, so later lookups must use that same GUID.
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

		public AutoLoaderNode this[ Guid key ]
		{
			get
			{
				return (AutoLoaderNode) Dictionary[ key ];
			}
			set
			{
				Dictionary[ key ] = value;
			}
		}

		public bool Contains( Guid key )
		{
			return Dictionary.Contains( key );
		}

        public override Type KeyType   { get { return typeof( Guid ); } }
        public override Type ValueType { get { return typeof( AutoLoaderNode ); } }
	}
}
