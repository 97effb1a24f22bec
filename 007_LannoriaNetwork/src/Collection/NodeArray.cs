/*
 * Ordered list of Node objects on an ArrayList that can be filled node by node or from whole typed
 * maps, filtered by runtime type, cloned, and copied to an array. Order is insertion order unless
 * Insert or Reverse change it, and duplicates are kept.
 */
using System;
using System.Collections;
using Lannoria.Collection;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Application;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.Network.Node;
using Lannoria.Diagnostics;

namespace Lannoria.Network.Collection
{
	// this is an non-specific ArrayList,
	// for a HostCable for Hosts it is better to use a dictionary
	// with a key of Computer.GUID

	[Serializable]
	public class NodeArray:  IEnumerable, ICloneable
	{
        ArrayList List = new ArrayList();

        public void Add( Node.Node node )
		{
			List.Add( node );
		}

        /// <summary>
        /// Appends the map's nodes in its enumeration order; NodeMap's own enumerator yields the
        /// nodes, not key-value entries.
        /// </summary>
        public void Add( NodeMap nodes )
        {
            foreach( Node.Node node in nodes )
                Add( node );
        }

		/// <summary>
		/// Each of these overloads walks the given map and appends every element as a Node; the
		/// order is whatever that map's enumerator gives.
		/// </summary>
		public void Add( OSNodeMap OSs ) { foreach( Node.Node o in OSs ) Add( o ); }
		public void Add( ISVNodeMap ISVs ) { foreach( Node.Node o in ISVs ) Add( o ); }
		public void Add( DatabaseNodeMap databases ) { foreach( Node.Node o in databases ) Add( o ); }
		public void Add( OBDRNodeMap obdrs ) { foreach( Node.Node o in obdrs ) Add( o ); }
		public void Add( ProcessorNodeMap processors ) { foreach( Node.Node o in processors ) Add( o ); }
		public void Add( MemoryNodeMap memories ) { foreach( Node.Node o in memories ) Add( o ); }
        public void Add(StorageControllerCardMap storageControllers) { foreach (Node.Node o in storageControllers) Add(o); }
		public void Add( HardDiskNodeMap harddisks ) { foreach( Node.Node o in harddisks ) Add( o ); }
		public void Add( OpticalNodeMap opticals ) { foreach( Node.Node o in opticals ) Add( o ); }
		public void Add( TapeDriveNodeMap tapes ) { foreach( Node.Node o in tapes ) Add( o ); }
		public void Add( BridgeNodeMap bridges ) { foreach( Node.Node o in bridges ) Add( o ); }

		public void Insert( int index, Node.Node node )
		{
			List.Insert( index, node );
		}

		public int IndexOf( Node.Node node )
		{
			return List.IndexOf( node );
		}

		public void Remove( Node.Node node )
		{
			List.Remove( node );
		}

        public virtual Node.Node this[ int index ]
        { 
            get 
            { 
                return (Node.Node) List[ index ]; 
            } 
        }

		//overloaded index operator gets all of Type 
		// not the best way to do this
		// VERY UGLY - can't think of another way to do this though
		// ok, this is pretty neat just very coupled
		public NodeArray	this[ Type pType ] 
		{ 
			// Returns a new NodeArray of elements whose runtime type is pType or derives from it,
			// in list order. Passing typeof(Node.Node) returns every element; passing an interface
			// returns none, since IsSubclassOf is false for interfaces and no object's runtime
			// type is an interface.
			get 
			{ 
				NodeArray ret = new NodeArray();
				foreach( Node.Node n in List )
					if( n.GetType() == pType || n.GetType().IsSubclassOf( pType ) )
						ret.Add( n );
				return ret;
			} 
		}
	

		public void Reverse()
		{
			List.Reverse();
		}

		public void Clear()
		{
			List.Clear();
		}

		public int Count
		{
			get{ return List.Count; }
		}

		public virtual IEnumerator GetEnumerator()
		{
			return List.GetEnumerator();
		}

		/// <summary>
		/// Clone gives a new list with the same Node objects, not copies of them.
		/// </summary>
		public object Clone()
		{
			NodeArray nArray = new NodeArray();
			Build( nArray );
			return nArray;
		}

		/// <summary>
		/// Appends to the target without clearing it.
		/// </summary>
		public void Build( NodeArray array )
		{
			foreach( Node.Node node in List )
				array.Add( node );
		}

        public Node.Node[ ] ToArray( )
        {
            Node.Node[ ] nodeArray = new Node.Node[ List.Count ];
            int index = 0;
            foreach( Node.Node node in List )
                nodeArray[ index++ ] = node;
            return nodeArray;
        }

	}
}
