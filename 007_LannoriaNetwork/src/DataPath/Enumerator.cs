/*
 * Walks a data path's elements in route order, starting at Start. Each step crosses the current
 * element to its opposite node and picks the other element at that node through
 * DataPath.FindElements. This requires a simple chain: one element at Start and at End, and
 * exactly two at each intermediate node. PredecessorNode, CurrentElement and NextNode expose each
 * step, and AssignAffinities uses them to set the signs.
 */
using System;
using System.Collections;
using Lannoria.Diagnostics;
using Lannoria.Network.Node;
using Lannoria.Network.Exception;

namespace Lannoria.Network.DataPath
{
	public class Enumerator : System.Collections.IEnumerator
	{
		public Enumerator( DataPath datapath )
		{
			this.DataPath = datapath;
			this.Reset();
		}

		public object Current
		{
			get{ return this.CurrentElement; }
		}

		/// <summary>
		/// Example for S–A–E with elements e1 (S–A) and e2 (A–E). The first call sets S and e1, and
		/// the second crosses e1 to A and picks e2. The third call crosses e2 to E, where only one
		/// element touches the end node, so CurrentElement becomes null and the call returns false.
		/// </summary>
		public bool MoveNext()
		{
			if( this.DataPath.Elements.Count == 0 )
				return false;

			if( PreStart ) //this is the start of the enumeration
			{
				this.PredecessorNode = this.DataPath.Start;
				this.CurrentElement = this.FindNextElement( this.DataPath.Start, null );
				this.PreStart = false;
				return true;
			}

			Node.Node nextNode = this.FindNextNode( this.PredecessorNode, this.CurrentElement );
			ElementDataPath nextElement = this.FindNextElement( nextNode, this.CurrentElement );

			this.PredecessorNode = nextNode;
			this.CurrentElement = nextElement;

			if( this.CurrentElement != null )
				return true;
			else 
				return false;
		}

		public void Reset()
		{
			this.PredecessorNode = null;
			this.CurrentElement = null;
			this.PreStart = true;
		}
		
		private DataPath datapath; 
		private DataPath DataPath
		{
			get{ return datapath; }
			set{ datapath = value; }
		}

		private bool PreStart = true;

		private Node.Node predecessorNode = null;
		public Node.Node PredecessorNode
		{
			get{ return predecessorNode; }
			set{ predecessorNode = value; }
		}

		private ElementDataPath currentElement = null;
		public ElementDataPath CurrentElement
		{
			get{ return currentElement; }
			set{ currentElement = value; }
		}

		public Node.Node NextNode
		{
			get
			{
				return FindNextNode( PredecessorNode, CurrentElement );
			}
		}

		/// <summary>
		/// A node with two elements needs the previous element to pick the other one, so a Start
		/// touching two elements throws on the first call. A count above two, or a lone element at
		/// a node that is neither Start nor End, also throws.
		/// </summary>
		private ElementDataPath FindNextElement( Node.Node pCurrentNode, ElementDataPath pPreviousElement )
		{
			if( pCurrentNode == null )
				throw new DataPathException( "Cannot find next element. Current Node parameter is null" );

			ElementDataPathArray elements = this.DataPath.FindElements( pCurrentNode );
			
			if( elements.Count == 0 )
			{
				Trace.WriteLine( "Network\\DataPath\\Enumerator.cs - " + this.DataPath.GUID + " no elements to iterate" );
				throw new Lannoria.Network.Exception.DataPathException( "No elements exist to iterate" );
			}

			if( elements.Count == 1 )
			{
				if( pCurrentNode == this.DataPath.Start )
					return elements[0];
				else if( pCurrentNode == this.DataPath.End )
					return null;
				else 
					throw new Lannoria.Network.Exception.DataPathException( "Expecting two Elements to this intermediate node" );
			}

			if( pPreviousElement == null )
				throw new Lannoria.Network.Exception.DataPathException( "To determine next element, it is required to have previous element" );

			if( elements.Count == 2 )
			{
				if( elements[0] == pPreviousElement )
					return elements[1];
				else if( elements[1] == pPreviousElement )
					return elements[0];
				else 
					throw new Lannoria.Network.Exception.DataPathException( "Unable to determine next element" );
			}
			
			throw new Lannoria.Network.Exception.DataPathException( "Unexpected Elements Count " + elements.Count + " abandoning" );
		}

		private Node.Node FindNextNode( Node.Node pPreviousNode, ElementDataPath pCurrentElement )
		{
			if( pPreviousNode == null || pCurrentElement == null )
				throw new DataPathException( "Cannot find next node. Either node or element parameter is null" );

			Node.Node nextNode = pCurrentElement.OppositeNode( pPreviousNode );

			return nextNode;
		}						
	}//class Enumerator
} //namespace Lannoria.Network.DataPath
