/*
 * Ordered list of Edge objects on an ArrayList: it keeps insertion order, allows duplicates, and
 * copies out to another EdgeArray or to a plain array.
 */
using System;
using System.Collections;
using Lannoria.Network.Edge;
using Lannoria.Network.Node;

namespace Lannoria.Network.Collection
{
	[Serializable]
	public class EdgeArray: IEnumerable
	{
		ArrayList list = new ArrayList();
        public void Add( EdgeArray edges )
		{
			foreach( Edge.Edge edge in edges )
				list.Add( edge );
		}
        public void Add( Edge.Edge[ ] edges )
		{
			foreach( Edge.Edge edge in edges )
				list.Add( edge );
		}
		public void Add( Edge.Edge edge )
		{
			list.Add( edge );
		}
		public void Insert( int index, Edge.Edge edge )
		{
			list.Insert( index, edge );
		}
		public int IndexOf( Edge.Edge edge )
		{
			return list.IndexOf( edge );
		}
		/// <summary>
		/// Removes only the first matching edge; an edge not in the list leaves it unchanged.
		/// </summary>
		public void Remove( Edge.Edge edge )
		{
			list.Remove( edge );
		}

		public virtual Edge.Edge this[ int index ]
		{
			get { return (Edge.Edge) list[ index ];  }
			set { list[ index ] = value; }
		}
		public void Reverse()
		{
			list.Reverse();
		}
		public void Clear()
		{
			list.Clear();
		}
        public int Count( )
        {
            return list.Count;
        }
		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
		/// <summary>
		/// Clone makes a new list holding the same Edge objects, not copies of them.
		/// </summary>
		public object Clone()
		{
			EdgeArray array = new EdgeArray();
			Build( array );
			return array;
		}
		/// <summary>
		/// Build appends to the target without clearing it, so calling it on a non-empty array adds
		/// these edges after the existing ones.
		/// </summary>
		public void Build( EdgeArray array )
		{
			foreach( Edge.Edge edge in list )
				array.Add( edge );
		}
        public Edge.Edge[ ] ToArray( )
        {
            int counter = Count();
            Edge.Edge[ ] edgeArray = new Edge.Edge[ counter ];
            int index = 0;
            foreach( Edge.Edge edge in list )
                edgeArray[ index++ ] = edge;
            return edgeArray;
        }
    }
}
