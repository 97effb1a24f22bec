using System;
using System.Collections;

namespace Lannoria.Network.Collection
{
	// not really used, may be usefull in the future
	[Serializable]
	public class NodeStack: IEnumerable, ICloneable
	{
		private Stack stack;
		private int max = 10;

		public NodeStack()
		{
			stack = new Stack( max );
		}

		public void Clear()
		{
			stack.Clear();
		}

		public int Count()
		{
			return stack.Count;
		}

		public void Push( Node.Node n )
		{
			stack.Push( n );
		}

		/// <summary>
		/// Pop and Peek on an empty stack throw InvalidOperationException, as Stack does.
		/// </summary>
		public Node.Node Pop()
		{
			return (Node.Node) stack.Pop();
		}

		public Node.Node Peek()
		{
			return (Node.Node) stack.Peek();
		}

		/// <summary>
		/// Stack.CopyTo writes top first, so index 0 holds the most recently pushed node.
		/// </summary>
		public Node.Node[] ToArray()
		{
			Node.Node[] nodes = new Node.Node[ stack.Count ];
			stack.CopyTo( nodes, 0 );
			return nodes;
		}

		public IEnumerator GetEnumerator()
		{
			return stack.GetEnumerator();
		}

		public object Clone()
		{
			// Enumeration runs from top to bottom, so the nodes are pushed bottom first
			// to keep the original order in the copy.
			NodeStack c = new NodeStack();
			Node.Node[] nodes = ToArray();
			for( int i = nodes.Length - 1; i >= 0; i-- )
			{
				Diagnostics.Trace.WriteLine( "Code Not Tested NodeStack.cs - may reverse the stack - NodeStack::Clone()", Diagnostics.TraceLevel.Warning );
				c.Push( nodes[ i ] );
			}
			return c;
		}
	}
}
