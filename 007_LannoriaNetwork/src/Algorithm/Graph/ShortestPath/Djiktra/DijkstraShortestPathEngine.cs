#region Using Directives
using System;
using System.Collections;
using Lannoria.Diagnostics;

using Lannoria.Network.Node;
using Lannoria.Network.DataPath;
using Lannoria.Network.Collection;
#endregion

namespace Lannoria.Network.Algorithm.Graph.ShortestPath.Djiktra
{
  using Exception = System.Exception;
  /// <summary>
  /// Djiktra's Shortest Path Engine -- CORE SHORTEST PATH ENGINE
  /// </summary>
  public class DjiktraShortestPathEngine
  {
    #region Constructor
    public DjiktraShortestPathEngine(CompoundConnectedNode graph)
    {
      this.graph = graph;
      // The queue reads priorities from LongestDistances live, so it must share that map instance
      // rather than a copy.
      this.unsettledNodes = new SortedNodeDistanceMap(this.LongestDistances);
    }
    #endregion

    #region Methods
    /// <summary>
    /// Calculates the longest path between a set of nodes.
    /// </summary>
    /// <param name="start">ConnectedNode : Start node</param>
    /// <param name="end">ConnectedNode : End node</param>
    public void Execute(ConnectedNode start, ConnectedNode end)
    {
      // Clears all state from any previous run, so one engine can be executed repeatedly.
      init(start);
      ConnectedNode node = null;
      // The queue sorts descending, so "smallest" here is the highest bottleneck bandwidth, the
      // widest path; NaN distances compare as equal to everything.
      while( (node = UnSettledNodes.ExtractSmallest() as ConnectedNode) != null ) // Find the smallest (longest) path from start to node
      {
        // A node can be queued more than once when its distance improves, so a settled node
        // reappearing would mean a duplicate slipped through.
        Trace.Assert( ! SettledNodes.Contains(node) );
        // Stopping at the end node leaves it unsettled; if the queue empties first, IsSuccessful
        // stays false.
        if (node == end)
        {
          this.IsSuccessful = true;
          break;
        }
        SettledNodes.Add(node);
        this.Relax(node);
      }
      // Runs even when the end was never reached; the walk then yields just the end node with no
      // edges.
      this.PrepareOutput(start,end);
    }
    
    /// <summary>
    /// Relaxes node.
    /// </summary>
    /// <param name="node">ConnectedNode&</param>
    private void Relax(ConnectedNode node)
    {
      foreach(Connector.Connector connector in node.Connectors)
      {
        try
        {
          if (! connector.IsConnected) continue;
          Connector.Connector neighbor_connector = connector.Edge.OppositeConnector(connector);
          if (neighbor_connector == null) continue;
          Node.Node neighbor = neighbor_connector.Node;
          if (this.SettledNodes.Contains(neighbor)) continue;
          // Path width is the bottleneck: the smaller of the width reaching this node and this
          // edge's remaining bandwidth. For example, min(infinity at start, 10) gives 10, then
          // min(10, 4) gives 4.
          double distance = Math.Min( LongestDistances[node], connector.Edge.BandwidthRemaining.Normalized );
          // Min yields NaN when the node's distance is unknown, so the edge's own bandwidth is
          // used alone.
          if (Double.IsNaN(distance)) distance = connector.Edge.BandwidthRemaining.Normalized;
          // NaN marks a neighbour not yet reached; any comparison with NaN is false, so it needs
          // its own test.
          if ( distance > LongestDistances[neighbor] || Double.IsNaN(LongestDistances[neighbor])  )
          {
            LongestDistances[neighbor] = distance;
            PredecessorNodes[neighbor] = node;
            PredecessorEdges[neighbor] = connector.Edge;
            // The neighbour is added again without removing an earlier entry, so the queue can
            // hold duplicates.
            UnSettledNodes.Add(neighbor);
          }
        }
        catch (Exception exn) 
        {
          // Any failure on one connector is logged and skipped so the remaining connectors are
          // still relaxed.
          string classname = this.GetType().Name;
          Trace.WriteLine(
            classname + " : " + connector.Node + " - Connector " + connector.Type.ToString() +
            " is not connected.", 
            TraceLevel.Error);
          Trace.WriteLine(exn.Message + "\n" + exn.StackTrace, 
            TraceLevel.Error);
        }
      } // foreach
    } // Relax
    
    /// <summary>
    /// Initializes the data.
    /// </summary>
    /// <param name="start">Node& : Start node.</param>
    private void init(Node.Node start)
    {
      this.SettledNodes.Clear();
      this.UnSettledNodes.Clear();
      this.LongestDistances.Clear();
      this.LongestPathNodes.Clear();
      this.LongestPathEdges.Clear();
      this.Solution.Clear();

      // The start gets infinite width so the first edge's bandwidth always wins the Min in Relax.
      this.LongestDistances[start] = Double.PositiveInfinity;
      this.UnSettledNodes.Add(start);

      this.IsSuccessful = false;
    }

    /// <summary>
    /// Follows predecessors back from the end until a node with none, normally the start, then
    /// reverses into start-to-end order.
    /// </summary>
    private void PrepareOutput(ConnectedNode start, ConnectedNode end)
    {
      // Store longest path in the FastestPath object
      for(Node.Node node = end; node != null; node = this.LongestPathNodes[node])
      {
        this.Solution.Nodes.Add(node);
        Edge.Edge edge = this.LongestPathEdges[node];
        // The start node has no predecessor edge, so there is always one edge fewer than nodes.
        if (edge != null) this.Solution.Edges.Add(edge);
      }
      
      // reverse for output
      this.Solution.Nodes.Reverse();
      this.Solution.Edges.Reverse();
    }

    #endregion

    #region Public Properties
    /// <summary>
    /// Result of Longest Path : LongestPath
    /// {Nodes}
    /// {Edges}
    /// </summary>
    public FastestPath Solution
    {
      get
      {
        return this.fastestPath;
      }
    }

    /// <summary>
    /// Read-only logical Graph
    /// </summary>
    public CompoundConnectedNode Graph
    {
      get
      {
        return this.graph;
      }
    }
    #endregion

    #region Internal Properties
    /// <summary>
    /// Sorted set of unsettled nodes
    /// </summary>
    internal SortedNodeDistanceMap UnSettledNodes
    { 
      get
      {
        return this.unsettledNodes;
      }
    }

    /// <summary>
    /// Hashtable of settled nodes
    /// </summary>
    internal NodeSet SettledNodes
    { 
      get
      {
        return this.settledNodes;
      }
    }

    /// <summary>
    /// Hashtable of predecessors for each node
    /// </summary>
    internal NodePredecessorMap PredecessorNodes
    { 
      get
      {
        return this.predecessorNodes;
      }
    }

    /// <summary>
    /// Application Alias
    /// </summary>
    internal NodePredecessorMap LongestPathNodes
    { 
      // Same map as PredecessorNodes, reached under a second name.
      get
      {
        return this.PredecessorNodes;
      }
    }

    /// <summary>
    /// Hashtable of predecessors for each node
    /// </summary>
    internal EdgePredecessorMap PredecessorEdges
    { 
      get
      {
        return this.predecessorEdges;
      }
    }

    /// <summary>
    /// Application alias
    /// </summary>
    internal EdgePredecessorMap LongestPathEdges
    { 
      // Same map as PredecessorEdges, reached under a second name.
      get
      {
        return this.predecessorEdges;
      }
    }

    /// <summary>
    /// Longest distances from source to each node
    /// </summary>
    internal NodeDistanceMap LongestDistances
    { 
      get
      {
        return this.longestDistances;
      }
    }

    #endregion

    #region Public Properties
    /// <summary>
    /// Returns if the operation was successful.
    /// </summary>
    public bool IsSuccessful
    {
      get
      {
        return this.isSuccessful;
      }
      set
      {
        this.isSuccessful = value;
      }
    }
    #endregion

    #region Data Members

    // Graph to operate on
    private CompoundConnectedNode graph;

    // Priority queue of unsettled nodes ADT
    private SortedNodeDistanceMap unsettledNodes;

    // Result of operation
    private FastestPath fastestPath = new FastestPath();

    // Settled nodes
    private NodeSet settledNodes = new NodeSet();
    
    // Predecessor nodes
    private NodePredecessorMap predecessorNodes = new NodePredecessorMap();

    // Predecessor edges
    private EdgePredecessorMap predecessorEdges = new EdgePredecessorMap();

    // Distances
    private NodeDistanceMap longestDistances = new NodeDistanceMap();

    // Result of operation
    private bool isSuccessful = false;

    #endregion

  } // DjiktraShortestPathEngine

  #region FastestPath
  public class FastestPath
  {
    #region Constructors

    public FastestPath()
    {
      this.nodes = new NodeArray();
      this.edges = new EdgeArray();
    }
    #endregion

    #region Public Properties

    public NodeArray Nodes
    {
      get
      {
        return this.nodes;
      }
    }

    public EdgeArray Edges
    {
      get
      {
        return this.edges;
      }
    }
    #endregion

    #region Public Methods

    public void Clear()
    {
      this.Nodes.Clear();
      this.Edges.Clear();
    }

    #endregion

    #region Data Members

    private NodeArray nodes;
    private EdgeArray edges;

    #endregion
    
  }
  #endregion

 
  #region EdgePredecessorMap
  internal class EdgePredecessorMap : DictionaryBase
  {
    internal Lannoria.Network.Edge.Edge this[Node.Node node]
    {
      get
      {
        return (Lannoria.Network.Edge.Edge) Dictionary[node];
      }
      set
      {
        if ( Contains(node) )
          Dictionary[node] = value;
        else
          Add(node, value);
      }
    }

    internal void Add(Node.Node node, Lannoria.Network.Edge.Edge predecessor)
    {
      Dictionary.Add(node, predecessor);
    }

    internal void Remove(Node.Node node)
    {
      Dictionary.Remove(node);
    }

    internal bool Contains(Node.Node node)
    {
      return Dictionary.Contains(node);
    }
  }

  #endregion
 
 #region NodeDistanceMap
  internal class NodeDistanceMap : DictionaryBase
  {
    internal double this[Node.Node node]
    {
      get
      {
        try
        {
          // Unknown nodes read as NaN, which the engine treats as "not yet reached".
          if ( ! Contains(node) ) return double.NaN;
          return (double) Dictionary[node];
        }
        catch (Exception)
        {
          return double.NaN;
        }
      }
      set
      {
        if ( Contains(node) )
          Dictionary[node] = value;
        else
          Add(node, value);
        // The timestamp tells SortedNodeDistanceMap to resort before its next extraction.
        this.Modified();
      }
    }

    internal void Add(Node.Node node, double distance)
    {
      Dictionary.Add(node, distance);
      this.Modified();
    }

    internal void Remove(Node.Node node)
    {
      Dictionary.Remove(node);
      this.Modified();
    }

    internal bool Contains(Node.Node node)
    {
      return Dictionary.Contains(node);
    }

    internal void Modified()
    {
      this.LastModified = DateTime.Now;
    }

    internal DateTime LastModified
    {
      get
      {
        return this.lastModified;
      }
      set
      {
        this.lastModified = value;
      }
    }
    private DateTime lastModified = DateTime.Now;
  }
  #endregion

  #region NodePredecessorMap
  internal class NodePredecessorMap : DictionaryBase
  {
    internal Node.Node this[Node.Node node]
    {
      get
      {
        return (Node.Node) Dictionary[node];
      }
      set
      {
        if ( Contains(node) )
          Dictionary[node] = value;
        else
          Add(node, value);
      }
    }

    internal void Add(Node.Node node, Node.Node predecessor)
    {
      Dictionary.Add(node, predecessor);
    }

    internal void Remove(Node.Node node)
    {
      Dictionary.Remove(node);
    }

    internal bool Contains(Node.Node node)
    {
      return Dictionary.Contains(node);
    }
  }
  #endregion

  #region NodeSet
  internal class NodeSet : DictionaryBase
  {
    internal void Add(Node.Node node)
    {
      // Removing first makes a repeated Add replace the entry instead of throwing on a duplicate
      // key.
      if ( Contains(node) )
        Remove(node);
      // Keyed by GUID, not by node reference, so two node objects with the same GUID count as one.
      Dictionary.Add(node.GUID, node);
    }

    internal void Remove(Node.Node node)
    {
      Dictionary.Remove(node.GUID);
    }

    internal bool Contains(Node.Node node)
    {
      return Dictionary.Contains(node.GUID);
    }

    internal IEnumerator GetEnumerator()
    {
      return ((IEnumerable)Dictionary.Values).GetEnumerator();
    }
  }
  #endregion

  #region SortedNodeDistanceMap
  /// <summary>
  /// Sorted NodeDistanceMap that maintains itself sorted.
  /// </summary>
  internal class SortedNodeDistanceMap
  {
    #region Constructor
    internal SortedNodeDistanceMap(NodeDistanceMap distanceMap)
    {
      this.distanceMap = distanceMap;
      // Sorting the still-empty list has no effect; ordering actually happens in UpdateSorting.
      List.Sort( new SortedNodeDistanceMap.DistanceComparer(this.distanceMap) );
    }
    #endregion

    #region Methods
    
    /// <summary>
    /// Gets and Removes the smallest element in the list.
    /// </summary>
    /// <returns></returns>
    internal Node.Node ExtractSmallest()
    { 
      // Distances may have changed since the last sort, so resorting must happen before reading
      // the head.
      UpdateSorting();
      if ( ! Empty() )
      {
        Node.Node item = (Node.Node) List[0];
        RemoveAt(0);
        return item;
      }
      return null;
    }

    /// <summary>
    /// Adds a node to the List.
    /// </summary>
    /// <param name="node"></param>
    internal void Add(Node.Node node)
    {
      this.List.Add( node );
      this.Modified();
    }

    /// <summary>
    /// Returns if the map is empty.
    /// </summary>
    /// <returns></returns>
    internal bool Empty()
    {
      if ( this.List.Count > 0 ) return false;
      return true;
    }

    /// <summary>
    /// Removes an item from the list.
    /// </summary>
    /// <param name="index">int</param>
    internal void RemoveAt(int index)
    {
      this.List.RemoveAt(index);
      this.Modified();
    }

    /// <summary>
    /// Removes an item from the set.
    /// </summary>
    /// <param name="node"></param>
    internal void Remove(Node.Node node)
    {
      this.List.Remove(node);
      this.Modified();
    }
    
    /// <summary>
    /// Clears the List.
    /// </summary>
    internal void Clear()
    {
      // Leaves the timestamp as it is; init clears the distance map afterwards, which forces a
      // resort.
      this.List.Clear();
    }

    /// <summary>
    /// Resorts the list if the control information was modified.
    /// </summary>
    internal void UpdateSorting()
    {
      // Resorts only if distances changed at or after the last sort; the >= still resorts when
      // both stamps fall on the same clock tick.
      if (this.distanceMap.LastModified >= this.LastUpdated)
      {
        this.List.Sort( new SortedNodeDistanceMap.DistanceComparer(this.distanceMap) );
        this.LastUpdated = DateTime.Now;
      }
    }
    
    internal void Modified()
    {
      // Adding or removing items resets the stamp so the next extraction resorts.
      this.lastUpdated = DateTime.MinValue;
    }
    #endregion

    #region Internal Properties
    internal DateTime LastUpdated
    {
      get
      {
        return this.lastUpdated;
      }
      set
      {
        this.lastUpdated = value;
      }
    }
    #endregion

    #region Data Members
    private NodeDistanceMap distanceMap;
    private ArrayList List = new ArrayList();
    private DateTime lastUpdated = DateTime.Now;
    #endregion

    /// <summary>
    /// Privately used distance comparator.
    /// </summary>
    internal class DistanceComparer : IComparer
    {
      private NodeDistanceMap distanceMap;

      internal DistanceComparer(NodeDistanceMap distanceMap)
      {
        this.distanceMap = distanceMap;
      }

      int System.Collections.IComparer.Compare(Object X, Object Y)
      {
        Node.Node x = (Node.Node) X;
        Node.Node y = (Node.Node) Y;
        // A NaN on either side makes both tests false, so unknown distances compare as equal.
        double diff = distanceMap[x] - distanceMap[y];
        if (diff > 0) return -1;
        if (diff < 0) return 1;
        return 0;
      }
    }
  }
  #endregion 
}
