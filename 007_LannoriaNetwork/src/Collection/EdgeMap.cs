/*
 * Keeps Edge objects keyed by their GUID; iterating it or calling ToArray yields the Edge values
 * rather than key-value entries.
 */
using System;
using System.Collections;
using Lannoria.Collection;
using Lannoria.Network.Edge;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class EdgeMap: DictionaryEventBase{
		// Strongly-typed and parameterized methods
		public void Add( Edge.Edge edge )
		{
			Dictionary.Add( edge.GUID, edge );
		}
		public void Add( Edge.Edge[]  edges )
		{
			foreach( Edge.Edge edge in edges )
			{
				Add( edge );
			}
		}
		public void Remove( Guid guid )
		{
			Dictionary.Remove( guid );
		}
		public void Clear()
		{
			Dictionary.Clear();
		}
		public Edge.Edge this[ Guid guid ]
		{
			get
			{
				return (Edge.Edge) Dictionary[ guid ];
			}
			set
			{
				Dictionary[ guid ] = value;
			}
		}
		public bool Contains( Guid guid )
		{
			return Dictionary.Contains( guid );
		}
		public Edge.Edge[ ] ToArray( )
		{
			int index = 0;
			// Sized from Count, then filled in the order the values enumerate; three edges give an
			// array of length three.
			Edge.Edge[ ] edges = new Edge.Edge[ this.Count ];
			IEnumerator enu = (IEnumerator) GetEnumerator();
			while( enu.MoveNext() )
			{
				edges[ index++ ] = (Edge.Edge) enu.Current;
			}
			return edges;
		}
		
		/// <summary>
		/// Declared with new, so it is used only when the static type is EdgeMap; a foreach through
		/// a base-class reference gets the base enumerator.
		/// </summary>
		public new IEnumerator GetEnumerator()
		{
			return Dictionary.Values.GetEnumerator();
		}
	}
}
