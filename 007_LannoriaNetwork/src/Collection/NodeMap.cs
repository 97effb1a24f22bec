/*
 * Keeps Node objects keyed by their GUID on DictionaryEventBase; its enumerator yields the nodes
 * themselves, which NodeArray relies on when it appends a whole NodeMap.
 */
using System;
using System.Collections;
using Lannoria.Collection;
using Lannoria.Network.Collection;

namespace Lannoria.Network.Collection
{
	// Quick Implementation of NodeMap using DictionayBase
	// supposed to make it easier to create typed-safe Maps
	[Serializable]
	public class NodeMap: DictionaryEventBase
    {
		public void Add( Node.Node node )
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

		public Node.Node this[ Guid key ]
		{
			get
			{
				return (Node.Node) Dictionary[ key ];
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

		/// <summary>
		/// Hides the base enumerator with new, so a foreach sees Node values only when the variable
		/// is typed as NodeMap.
		/// </summary>
		public new IEnumerator GetEnumerator()
		{
			return Dictionary.Values.GetEnumerator();
		}

        public override Type KeyType   { get { return typeof( Guid ); } }
        public override Type ValueType { get { return typeof( Node.Node ); } }
	}
}
