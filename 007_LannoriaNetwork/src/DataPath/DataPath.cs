/*
 * Builds and maintains a route through a topology between a start node and an end node. Connect
 * runs the shortest-path engine and wraps each edge of the solution in an ElementDataPath, which
 * registers itself on its edge. It then adds the path to the topology's DataPaths and walks the
 * route with Enumerator, marking each element's upstream end Negative and its downstream end
 * Positive. Elements, Nodes and Edges are the shared state that FindElements, the enumerator, the
 * rate properties and the snapshots read.
 */
using System;
using System.Collections;
using System.Xml;
using Lannoria.Collection;
using Lannoria.Diagnostics;
using Lannoria.Common.Quantity;
using Lannoria.Network.Algorithm.Graph.ShortestPath;
using Lannoria.Network.Collection;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;
using Lannoria.Network.Exception;
using Lannoria.Network.Node;

namespace Lannoria.Network.DataPath
{
	[Serializable]
	public class DataPath : IEnumerable
	{
		/// <summary>
		/// Start, End and Topology are set first because the enumerator used by AssignAffinities
		/// reads them back from this object. The two steps below catch only DataPathException,
		/// which is traced and leaves IsConnected false; any other exception propagates.
		/// </summary>
		public void Connect( CompoundConnectedNode topology, ConnectedNode start, ConnectedNode end )
		{
			Start = start;
			End = end;
			Topology = topology;

			Algorithm.Graph.ShortestPath.Djiktra.DjiktraShortestPathEngine engine = new Algorithm.Graph.ShortestPath.Djiktra.DjiktraShortestPathEngine( this.Topology );
			engine.Execute( this.Start, this.End );
			
			try
			{
				CreateElements( engine.Solution.Edges );
			}
			catch( Exception.DataPathException e )
			{
				Trace.WriteLine( e.Message + "\n" + e.StackTrace, TraceLevel.Error );
				this._IsConnected_ = false;
				return;
			}

			//Once datapath valided and elements created, new insert it in
			//Associated Container Group - this is the last step in the error process
			this.topology.DataPaths.Add( this );

			try
			{
				// By this point the path is already in the topology's DataPaths. A route that
				// branches or breaks makes the enumerator throw DataPathException, which is caught
				// here.
				AssignAffinities();
			}
			catch( DataPathException e )
			{
				Trace.WriteLine( e.Message + "\n" + e.StackTrace, TraceLevel.Error );
				this._IsConnected_ = false;
				return;
			}

			//Recalculate what elements are considered edges, and what elements are considered nodes
			this.Edges.Clear();
			this.Nodes.Clear();
			// These are rebuilt from the solution only after affinities succeed, so on either
			// failure branch Edges and Nodes keep their earlier contents.
			engine.Solution.Edges.Build( this.Edges );
			engine.Solution.Nodes.Build( this.Nodes );

			this._IsConnected_ = true;

			this.PrintDataPathSummary();

			// An empty edge list passes both try blocks, because the enumerator returns false at
			// once when Elements is empty. That case therefore reaches here marked connected and
			// is reported only by this exception.
			if( this.Elements.Count <= 0 )
				throw new System.Exception( "Unable to form datapath" );
		}

		/// <summary>
		/// An exception from one element is traced and the loop continues, so each element is still
		/// attempted before Elements is emptied. Start, End and the topology entry are left
		/// untouched.
		/// </summary>
		public void DisConnect()
		{
			foreach( ElementDataPath element in this.Elements )
			{
				try
				{
					element.DisConnect();
				}
				catch( System.Exception e )
				{
					System.Diagnostics.Trace.WriteLine( e.Message + "\n" + e.StackTrace );
				}
			}
			this.Elements.Clear();
		}

		/// <summary>
		/// Returns, in Elements order, the elements whose edge has a connector on the node. The
		/// enumerator relies on the count: it expects one element at Start or End and two at an
		/// intermediate node.
		/// </summary>
		internal ElementDataPathArray FindElements( Node.Node node )
		{
			ElementDataPathArray elements = new ElementDataPathArray();
            foreach( ElementDataPath element in this.Elements )
            {
                Connector.Connector connector = element.Edge.GetConnector( node );
                if( connector != null )
                    elements.Add( element );
            } //foreach element
            return elements;
		}

		internal ConnectorMap FindConnectors( Node.Node node )
		{
			ConnectorMap map = new ConnectorMap();
            foreach( ElementDataPath element in this.Elements )
            {
                Connector.Connector connector = element.Edge.GetConnector( node );
                if( connector != null )
                    map.Add( connector );
            } //foreach element
			return map;
		}

		/// <summary>
		/// Flipping every sign and swapping Start and End keeps the signs matching the new
		/// direction: the old upstream ends, which were Negative, become Positive.
		/// </summary>
		public void Reverse()	//this should not be called by as interface
		{
			foreach( ElementDataPath element in this.Elements )
				element.Reverse();

			//must swap start and end nodes
			ConnectedNode temp = this.Start;
			this.Start = this.End;
			this.End = temp;
		}

		internal void Refersh()
		{
			this.AssignAffinities();
		}

		private System.Guid guid = System.Guid.NewGuid();
		private ElementDataPathArray elements = new ElementDataPathArray();
		/// <summary>
		/// These are cached result objects for TransferRate and TransferRateMax. Each read
		/// overwrites and returns the same instance, so a caller holding an earlier result sees it
		/// change.
		/// </summary>
		private Bandwidth transferRate = new Bandwidth( 0.0, Multiplier.Mega, Multiplier.Second );
		private Bandwidth transferRateMax = new Bandwidth( 0.0, Multiplier.Mega, Multiplier.Second );
		private NodeArray nodes = new NodeArray();
		private EdgeArray edges = new EdgeArray();
		private bool isActive = false;
		private bool isConnected = false;

		#region private action members
		/// <summary>
		/// Given a list of edges, find the connectors, and build 
		/// DataPath Elements --- note the affinities are not computed
		/// </summary>
		private void CreateElements( EdgeArray edgesOfDataPath )
		{
			foreach( Edge.Edge edge in edgesOfDataPath )
			{
				// Both ends start Neutral at zero. An element that fails validation throws before
				// it is added, but elements added earlier stay in Elements.
				ElementDataPath element = new ElementDataPath( this, edge,
					new Affinity( 0.0, Affinity.Sign.Neutral ), new Affinity( 0.0, Affinity.Sign.Neutral ) );
				element.Connect();	//only creates a two-way connection
				if( !element.Valid )
					throw new DataPathException( "Cannot form a valid element in the Data Path" );
				this.Elements.Add( element );
			}
		}
		
		/// <summary>
		/// For each step of the route, the node the walk came from gets the element's Negative end
		/// and the node it goes to gets the Positive end. Example: the route S–A–E gives element
		/// S–A with S Negative and A Positive, and element A–E with A Negative and E Positive.
		/// </summary>
		private void AssignAffinities()
		{
			Enumerator enumerater = this.GetDataPathEnumerator();
			while( enumerater.MoveNext() )
			{
				Node.Node predecessorNode = enumerater.PredecessorNode;
				ElementDataPath elementDataPath = enumerater.CurrentElement;
				Node.Node successorNode = enumerater.NextNode;

				elementDataPath[predecessorNode].Affinity.Sign_ = Affinity.Sign.Negative;
				elementDataPath[successorNode].Affinity.Sign_ = Affinity.Sign.Positive;

				Trace.WriteLine( elementDataPath.ToString(), TraceLevel.Info );
			}
		}
		#endregion

		#region public access members
		public Enumerator GetDataPathEnumerator()
		{
			return new Enumerator( this );
		}

		/// <summary>
		/// A foreach over a DataPath yields ElementDataPath objects in route order from Start, not
		/// in Elements order. It can throw DataPathException on a route that cannot be walked.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new Enumerator( this );
		}

		public System.Guid GUID
		{ 
			get{ return guid; }
		}

		private ConnectedNode start;
		public ConnectedNode Start
		{ 
			get{ return start; }
			set{ start = value; }
		}

		private ConnectedNode end;
		public ConnectedNode End
		{ 
			get{ return end; }
			set{ end = value; }
		}

		private CompoundConnectedNode topology;
		public CompoundConnectedNode Topology
		{ 
			get{ return this.topology; }
			set{ this.topology = value; }
		}

		public ElementDataPathArray Elements
		{ 
			get{ return elements; } 
		}

		/// <summary>
		/// The path is bounded by its least-used element: the result is the minimum of each
		/// element's utilized bandwidth. Example: elements using 10 and 4 give 4, and no elements
		/// give 0.
		/// </summary>
		public Bandwidth TransferRate
		{ 
			get
			{ 
				if( this.Elements != null && this.Elements.Count > 0 )
				{
					transferRate.Normalized = double.MaxValue;
					foreach( ElementDataPath element in this.Elements )
						transferRate.Normalized = System.Math.Min( transferRate.Normalized, element.BandwidthUtilized.Normalized );
				}
				else 
				{
					transferRate.Normalized = 0.0;
				}

				return transferRate;
			}
		}

		/// <summary>
		/// The same minimum rule is applied over each element's edge maximum, so the narrowest edge
		/// sets the path's capacity.
		/// </summary>
		public Bandwidth TransferRateMax
		{ 
			get
			{ 
				if( this.Elements != null && this.Elements.Count > 0 )
				{
					transferRateMax.Normalized = double.MaxValue;
					foreach( ElementDataPath element in this.Elements )
						transferRateMax.Normalized = System.Math.Min( transferRateMax.Normalized, element.Edge.BandwidthMax.Normalized );
				}
				else 
				{
					transferRateMax.Normalized = 0.0;
				}
				return transferRateMax;
			}
		}

		public NodeArray Nodes
		{ 
			get{ return nodes; }
		}
		
		public EdgeArray Edges
		{ 
			get{ return edges; }
		}

		internal bool IsActive
		{
			get{ return isActive; }
		}

		public bool IsConnected
		{
			get{ return isConnected; }
		}

		internal bool _IsConnected_
		{ 
			set{ this.isConnected = value; }
		}

		public bool IsValid
		{
			get{ return this.IsConnected; }
		}

		internal void Activate()
		{
			this.isActive = true;
		}

		/// <summary>
		/// Clears the active flag and zeroes the normalized affinity at both ends of every element.
		/// </summary>
		internal void DeActivate()
		{
			this.isActive = false;

			foreach( ElementDataPath element in this.Elements )
			{
				element.EndPointOne.Affinity.Normalized = 0.0;
				element.EndPointTwo.Affinity.Normalized = 0.0;
			}
		}

		public void PrintDataPathSummary()
		{
			Trace.WriteLine( "--------------------------------------------------------" );

			Trace.Write( "DATA PATH - " );
			try{ Trace.Write( "Start=" + this.Start.Name + ", " ); }
			catch( System.Exception ){ Trace.Write( "Start=[n/a]" ); }
			try{ Trace.Write( "End=" + this.End.Name + ", " ); }
			catch( System.Exception ){ Trace.Write( "End=[n/a]" ); }
			
			Trace.WriteLine( "IsValid=" + this.IsValid );
			
			foreach( ElementDataPath element in this.Elements )
			{
				string nameOne;
				string nameTwo;
				
				try{ nameOne = element.EndPointOne.Connector.Node.GetType().Name + ":" + element.EndPointOne.Connector.Node.Name;
					 Trace.Write( "\t\tElement =>\t\t" + nameOne + " [" + element.EndPointOne.Affinity.SignString + "], " ); }
				catch( System.Exception ){ Trace.Write( "\t\tElement =>\t\tError X EndOne [n/a], " ); }

				try{ nameTwo = element.EndPointTwo.Connector.Node.GetType().Name + ":" + element.EndPointTwo.Connector.Node.Name;
					 Trace.WriteLine( nameTwo + " [" + element.EndPointTwo.Affinity.SignString + "]" ); }
				catch( System.Exception ){ Trace.WriteLine( "Error X EndTwo [n/a]" ); }
			}

			if( this.Elements.Count == 0 )
				Trace.WriteLine( "\t\tElement =>\t\tNo Elements Found" );

			Trace.WriteLine( "--------------------------------------------------------" );
		}
		#endregion

		#region Snapshot Member
		internal XmlElement StateSnapshot( XmlDocument xmlDoc, DateTime t )
		{
			XmlElement rootNode = xmlDoc.CreateElement( "DataPath" );
			StateSnapshot( rootNode, t );

			return rootNode;
		}

		/// <summary>
		/// Writes Start, End and Active attributes, then one child per element. The type label
		/// keeps the text from the last dot onward, dot included, so A.B.C gives ".C". A null node,
		/// or a type name without a dot, throws inside the try and gives "n/a".
		/// </summary>
		internal void StateSnapshot( XmlElement xmlElement, DateTime t )
		{
			XmlDocument xmlDoc = xmlElement.OwnerDocument;

			XmlAttribute attrStart = xmlDoc.CreateAttribute( "Start" );
			xmlElement.Attributes.Append( attrStart );
			try
			{
				string nodeType = this.Start.GetType().ToString();
				int index = nodeType.LastIndexOf( "." );
				nodeType = nodeType.Substring( index, nodeType.Length - index );
				attrStart.Value = nodeType + " : " + this.Start.Name;
			}
			catch( System.Exception ) { attrStart.Value = "n/a"; }

			XmlAttribute attrEnd = xmlDoc.CreateAttribute( "End" );
			xmlElement.Attributes.Append( attrEnd );
			try
			{
				string nodeType = this.End.GetType().ToString();
				int index = nodeType.LastIndexOf( "." );
				nodeType = nodeType.Substring( index, nodeType.Length - index );
				attrEnd.Value = nodeType + " : " + this.End.Name;
			}
			catch( System.Exception ) { attrEnd.Value = "n/a"; }

			XmlAttribute attrActive = xmlDoc.CreateAttribute( "Active" );
			xmlElement.Attributes.Append( attrActive );
			try{ attrActive.Value = this.IsActive.ToString(); }
			catch( System.Exception ){ attrActive.Value = "problem"; }

			XmlElement child;
			foreach( ElementDataPath element in this.Elements )
			{
				child = element.StateSnapshot( xmlDoc, t );
				xmlElement.AppendChild( child );
			}
		}
		#endregion
	}
}
