/*
 * First-in, first-out holder of Node objects over a Queue, marked Obsolete so each use is flagged
 * when built.
 */
using System;
using System.Collections;

namespace Lannoria.Network.Collection
{
	// uhhh not really used - I don't think it's ever required
	[Serializable]
    [Obsolete]
	public class NodeQueue: IEnumerable, ICloneable
	{
		private Queue queue;
		private int max = 10;

		public NodeQueue( int max )
		{
			// The Queue's starting capacity is read from max before the argument is stored, so it
			// starts at 10 whatever is passed; max is otherwise only passed on by Clone.
			queue = new Queue( this.max );
			this.max = max;
		}

		public void Clear()
		{
			queue.Clear();
		}

		public int Count()
		{
			return queue.Count;
		}

		public void Enqueue( Node.Node n )
		{
			queue.Enqueue( n );
		}

		public Node.Node Dequeue()
		{
			return (Node.Node) queue.Dequeue();
		}

		public Node.Node Peek()
		{
			return (Node.Node) queue.Peek();
		}

		public void TrimToSize()
		{
			queue.TrimToSize();
		}

		public Node.Node[] ToArray()
		{
			Node.Node[] nodes = new Node.Node[ queue.Count ];
			queue.CopyTo( nodes, 0 );
			return nodes;
		}

		public IEnumerator GetEnumerator()
		{
			return queue.GetEnumerator();
		}

		/// <summary>
		/// The copy keeps the same max and front-to-back order; a warning is traced once per node,
		/// so an empty queue clones silently.
		/// </summary>
		public object Clone()
		{
			NodeQueue c = new NodeQueue( max );
			foreach( Node.Node node in queue )
			{
				Diagnostics.Trace.WriteLine( "Code Not Tested NodeQueue.cs - NodeQueue::Clone()", Diagnostics.TraceLevel.Warning );
				c.Enqueue( node );
			}
			return c;
		}
	}
}
