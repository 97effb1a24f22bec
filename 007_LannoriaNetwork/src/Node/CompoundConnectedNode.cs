/*
 * Defines a network node built from sub-nodes that the derived class supplies through SubNodes.
 * The initialization phases, behavior evaluation, event gathering, connector export and XML
 * snapshots each walk those sub-nodes. Around evaluation the node records the state of every
 * element on its data paths before the children run, then compares afterwards to set Changed.
 * Adding and removing sub-nodes goes through the Notify methods, which set or clear the child's
 * Parent and dispatch to type-specific virtual hooks that derived classes override to wire or
 * unwire connections.
 */
namespace Lannoria.Network.Node {
	/// <summary>
	/// Implements ConnectedNode
	/// </summary>
	[System.Serializable]
	public abstract class CompoundConnectedNode : ConnectedNode {
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name"></param>
		protected CompoundConnectedNode( string name )
			: this( name, null ) {
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="name"></param>
		/// <param name="parent">parent node</param>
		protected CompoundConnectedNode( string name, CompoundConnectedNode parent )
			: base( name, parent ) {
		}

		/// <summary>
		/// Children get their pre-initialize call before this node's own base handler runs; a null
		/// SubNodes array just skips the loop.
		/// </summary>
		internal override void OnPreInitialize() {
			Node[] subNode = SubNodes;
			if ( subNode != null ) {
				foreach ( Node node in subNode ) {
					node.OnPreInitialize();
				}
			}
			base.OnPreInitialize();
		}

		/// <summary>
		/// Children are initialized first, then a trace line naming this node's runtime type is
		/// written at Info level.
		/// </summary>
		internal override void OnInitialize() {
			Node[] subNode = SubNodes;
			if ( subNode != null ) {
				foreach ( Node node in subNode ) {
					node.OnInitialize();
				}
			}
			Lannoria.Diagnostics.Trace.WriteLine( GetType().Name + "- Initialized", Lannoria.Diagnostics.TraceLevel.Info );
		}

		/// <summary>
		/// Same order as the pre-initialize phase: every child first, then the base handler.
		/// </summary>
		internal override void OnPostInitialize() {
			Node[] subNode = SubNodes;
			if ( subNode != null ) {
				foreach ( Node node in subNode ) {
					node.OnPostInitialize();
				}
			}
			base.OnPostInitialize();
		}

		/// <summary>
		/// Behaviors of the node-group
		/// </summary>
		/// <param name="t"></param>
		/// <param name="xmlElement"></param>
		protected override void OnPreEvaluateBehavior( System.DateTime t, System.Xml.XmlElement xmlElement ) {
			base.OnPreEvaluateBehavior( t, xmlElement );
			// The element state is captured after the base handler and before any child evaluates,
			// so the comparison in the post phase sees only what changed while the children ran
			// during this step.
			StateSnapshot( t );
			Node[] node = SubNodes;
			foreach ( Node n in node ) {
				n.EvaluateBehavior( t, xmlElement );
			}
		}

		protected override void OnPostEvaluateBehavior( System.DateTime t, System.Xml.XmlElement xmlElement ) {
			// The comparison runs first, so Changed is already up to date when
			// base.OnPostEvaluateBehavior executes.
			ComparePreviousState();
			base.OnPostEvaluateBehavior( t, xmlElement );
		}

		/// <summary>
		/// Sets Changed to true as soon as one element on any data path differs from the pre-phase
		/// snapshot, and stops at that first hit; with no data paths it stays false. Any exception
		/// during the check is traced at Error level and counted as a change, so a failed
		/// comparison still reports an update.
		/// </summary>
		private void ComparePreviousState() {
			try {
				Changed = false;
				Lannoria.Network.DataPath.ElementDataPathMap eMap = FindElementsOfAllDataPaths();
				foreach( Lannoria.Network.DataPath.ElementDataPath e in eMap ) {
					if( PreviousStateOfElements.IsChanged( e ) ) {
						Changed = true;
						break;
					};
				}
			} catch( System.Exception ex ) {
				Changed = true;
				Lannoria.Diagnostics.Trace.WriteLine( ex.Message + "\n" + ex.StackTrace, Lannoria.Diagnostics.TraceLevel.Error );
			}
		}
		private ElementAndAffinityMap PreviousStateOfElements {
			get {
				return previousStateOfElements;
			}
		}
		/// <summary>
		/// Holds the elements recorded by StateSnapshot(DateTime); it is cleared and refilled on
		/// each snapshot and never replaced.
		/// </summary>
		private ElementAndAffinityMap previousStateOfElements = new ElementAndAffinityMap();

		/// <summary>
		/// Each child's next event at time t is added to this node's Events before
		/// base.NextEvent(t) is called, so the base call runs with the children's events already in
		/// the collection.
		/// </summary>
		internal override NetworkEvent NextEvent( System.DateTime t ) {
			Node[] node = SubNodes;
			foreach ( Node n in node ) {
				NetworkEvent nextEvent = n.NextEvent( t );
				Events.Add( nextEvent );
			}
			return base.NextEvent( t );
		}

		/// <summary>
		/// Builds a new sorted list from the children's current events only, with nothing added
		/// from this node itself; with no children the result is empty.
		/// </summary>
		internal override Lannoria.Network.Collection.NetworkEventSortedList CurrentEvents( System.DateTime t ) {
			Lannoria.Network.Collection.NetworkEventSortedList currentEvents = new Lannoria.Network.Collection.NetworkEventSortedList();
			Node[] node = SubNodes;
			foreach ( Node n in node ) {
				Lannoria.Network.Collection.NetworkEventSortedList list = n.CurrentEvents( t );
				currentEvents.Add( list );
			}
			return currentEvents;
		}

		/// <summary>
		/// Rebuilt on each read from the exported connectors of every child that is a
		/// ConnectedNode, in child order; other children add nothing.
		/// </summary>
		public override Lannoria.Network.Connector.Connector[] Connectors {
			get {
				Lannoria.Network.Connector.ConnectorList cList = new Lannoria.Network.Connector.ConnectorList();

				Node[] node = SubNodes;
				foreach( Node n in node ) {
					if( n is ConnectedNode ) {
						ConnectedNode c = (ConnectedNode)n;
						cList.Add( c.ExportedConnectors );
					}
				}
				return cList.ToArray();
			}
		}

		public Lannoria.Network.Collection.EdgeMap Edges {
			get {
				return edgeMap;
			}
		}

		public Lannoria.Network.DataPath.DataPathMap DataPaths {
			get {
				return dataPathMap;
			}
		}

		/// <summary>
		/// Throws on null, then makes this node the child's Parent before handing the child to the
		/// overload for its type, so those overloads already see the new parent. A node of none of
		/// the three types gets only the Parent assignment.
		/// </summary>
		protected virtual void OnAddPending( Node subNode ) {
			if ( subNode == null ) {
				throw new System.Exception( "No sub-node specified to be connected." );
			}
			subNode.Parent = this;
			if ( subNode is ConnectedNode ) {
				OnAddPending( subNode as ConnectedNode );
			}
			else if ( subNode is CompoundConnectedNode ) {
				OnAddPending( subNode as CompoundConnectedNode );
			}
			else if ( subNode is AssociatedNode ) {
				OnAddPending( subNode as AssociatedNode );
			}
		}

		protected virtual void OnAddPending( ConnectedNode subNode ) {
		}

		protected virtual void OnAddPending( CompoundConnectedNode subNode ) {
		}

		protected virtual void OnAddPending( AssociatedNode subNode ) {
		}

		/// <summary>
		/// Null is rejected; otherwise only the type dispatch happens, and Parent is left as it is.
		/// </summary>
		protected virtual void OnAddComplete( Node subNode ) {
			if ( subNode == null ) {
				throw new System.Exception( "No node specified to connected." );
			}
			if ( subNode is ConnectedNode ) {
				OnAddComplete( subNode as ConnectedNode );
			}
			else if ( subNode is CompoundConnectedNode ) {
				OnAddComplete( subNode as CompoundConnectedNode );
			}
			else if ( subNode is AssociatedNode ) {
				OnAddComplete( subNode as AssociatedNode );
			}
		}

		protected virtual void OnAddComplete( ConnectedNode subNode ) {
		}

		protected virtual void OnAddComplete( CompoundConnectedNode subNode ) {
		}

		protected virtual void OnAddComplete( AssociatedNode subNode ) {
		}

		/// <summary>
		/// Parent is cleared before the type hook runs; the default hooks for connected and
		/// compound children then call DisConnect on the child.
		/// </summary>
		protected virtual void OnRemovePending( Node subNode ) {
			if ( subNode == null ) {
				throw new System.Exception( "No node specified to remove." );
			}
			subNode.Parent = null;

			if ( subNode is ConnectedNode ) {
				OnRemovePending( subNode as ConnectedNode );
			}
			else if ( subNode is CompoundConnectedNode ) {
				OnRemovePending( subNode as CompoundConnectedNode );
			}
			else if ( subNode is AssociatedNode ) {
				OnRemovePending( subNode as AssociatedNode );
			}
		}

		protected virtual void OnRemovePending( ConnectedNode subNode ) {
			subNode.DisConnect();
		}

		protected virtual void OnRemovePending( CompoundConnectedNode subNode ) {
			subNode.DisConnect();
		}

		protected virtual void OnRemovePending( AssociatedNode subNode ) {
		}

		protected virtual void OnRemoveComplete( Node subNode ) {
			if ( subNode == null ) {
				throw new System.Exception( "No node specified to be removed." );
			}
			if ( subNode is ConnectedNode ) {
				OnRemoveComplete( subNode as ConnectedNode );
			}
			else if ( subNode is CompoundConnectedNode ) {
				OnRemoveComplete( subNode as CompoundConnectedNode );
			}
			else if ( subNode is AssociatedNode ) {
				OnRemoveComplete( subNode as AssociatedNode );
			}
		}

		/// <summary>
		/// Breaks the edge on each connector of the removed node that is still connected;
		/// connectors that are not connected are skipped.
		/// </summary>
		protected virtual void OnRemoveComplete( ConnectedNode subNode ) {
			Lannoria.Network.Connector.Connector[] c = subNode.Connectors;
			foreach ( Lannoria.Network.Connector.Connector connector in c ) {
				if ( connector.IsConnected ) {
					connector.Edge.DisConnect();
				}
			}
		}

		protected virtual void OnRemoveComplete( CompoundConnectedNode subNode ) {
			Lannoria.Network.Connector.Connector[] c = subNode.Connectors;
			foreach ( Lannoria.Network.Connector.Connector connector in c ) {
				if ( connector.IsConnected ) {
					connector.Edge.DisConnect();
				}
			}
		}

		protected virtual void OnRemoveComplete( AssociatedNode subNode ) {
		}

		/// <summary>
		/// Internal entry points that let other code in the assembly reach the protected,
		/// overridable hooks.
		/// </summary>
		internal void NotifyAddPending( Node subNode ) {
			OnAddPending( subNode );
		}

		internal void NotifyAddComplete( Node subNode ) {
			OnAddComplete( subNode );
		}

		internal void NotifyRemovePending( Node subNode ) {
			OnRemovePending( subNode );
		}

		internal void NotifyRemoveComplete( Node subNode ) {
			OnRemoveComplete( subNode );
		}

		/// <summary>
		/// Flattens every ElementDataPath of every data path into one new map; each call builds a
		/// fresh map, so callers can keep or change it without touching DataPaths.
		/// </summary>
		internal Lannoria.Network.DataPath.ElementDataPathMap FindElementsOfAllDataPaths() {
			Lannoria.Network.DataPath.ElementDataPathMap edpMap = new Lannoria.Network.DataPath.ElementDataPathMap();
			foreach( Lannoria.Network.DataPath.DataPath dataPath in DataPaths ) {
				foreach( Lannoria.Network.DataPath.ElementDataPath e in dataPath ) {
					edpMap.Add( e );
				}
			}
			return edpMap;
		}

		/// <summary>
		/// post swap handler
		/// </summary>
		/// <param name="n">source node</param>
		protected override void OnPostSwapFrom( Node n ) {
			base.OnPostSwapFrom( n );
		}

		/// <summary>
		/// The time argument is not used here; the new snapshot replaces the previously recorded
		/// elements rather than adding to them.
		/// </summary>
		internal override void StateSnapshot( System.DateTime t ) {
			PreviousStateOfElements.Clear();
			PreviousStateOfElements.Add( FindElementsOfAllDataPaths() );
		}

		/// <summary>
		/// Writes out all relevant internals to an xml structure.
		/// </summary>
		/// <param name="xmlElement">Parent element</param>
		/// <param name="t"></param>
		internal override void StateSnapshot( System.Xml.XmlElement xmlElement, System.DateTime t ) {
			System.Xml.XmlDocument xmlDoc = xmlElement.OwnerDocument;
			// When XML logging is switched off in the configuration, the method returns before
			// writing anything into xmlElement.
			if( !Lannoria.Common.Configuration.ConfigManager.Instance().XmlLogging ) {
				System.Xml.XmlElement xmlOffElem = xmlDoc.CreateElement( "XmlLogging" );
				xmlOffElem.InnerText = "Off";
				return;
			}
			// Output order under xmlElement: this node's own state from the base, then one element
			// per child, then per edge, then per data path.
			base.StateSnapshot( xmlElement, t );
			Node[] node = SubNodes;
			foreach ( Node child in node ) {
				System.Xml.XmlElement xmlSubNode = child.StateSnapshot( xmlDoc, t );
				xmlElement.AppendChild( xmlSubNode );
			}
			foreach ( Lannoria.Network.Edge.Edge edge in Edges ) {
				System.Xml.XmlElement xmlEdge = edge.StateSnapshot( xmlDoc, t );
				xmlElement.AppendChild( xmlEdge );
			}
			foreach ( Lannoria.Network.DataPath.DataPath dp in DataPaths ) {
				System.Xml.XmlElement xmlDp = dp.StateSnapshot( xmlDoc, t );
				xmlElement.AppendChild( xmlDp );
			}
		}

		/// <summary>
		/// Subnodes
		/// </summary>
		public abstract Node[] SubNodes {
			get;
		}

		/// <summary>
		/// Each instance owns its own edge and data-path maps, exposed only through the read-only
		/// Edges and DataPaths properties; the data-path map is what FindElementsOfAllDataPaths and
		/// the XML snapshot walk.
		/// </summary>
		private Lannoria.Network.Collection.EdgeMap edgeMap = new Lannoria.Network.Collection.EdgeMap();
		private Lannoria.Network.DataPath.DataPathMap dataPathMap = new Lannoria.Network.DataPath.DataPathMap();
	}
}
