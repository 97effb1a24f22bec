/*
 * Represents one edge of a data path and holds the affinity at each of the edge's two connectors.
 * Connect registers the element in its edge's ElementDataPaths map, and DisConnect clears both
 * affinities and removes it again. DataPath sets the signs, which Orientation, SendRate and
 * ReceiveRate read to tell which end sends.
 */
using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Network.Connector;
using Lannoria.Network.Connection;
using Lannoria.Network.Exception;
using Lannoria.Network.Edge;
using Lannoria.Network.Node;

namespace Lannoria.Network.DataPath
{
	[System.Serializable]
	public class ElementDataPath : Element
	{
		#region Constructor
		/// <summary>
		/// End point one wraps the edge's ConnectorOne and end point two wraps its ConnectorTwo,
		/// each with the given affinity.
		/// </summary>
		public ElementDataPath( DataPath datapath, Edge.Edge edge,
			Affinity affinityOne, Affinity affinityTwo )
			: base( new ElementDataPathEndPoint( edge.ConnectorOne, affinityOne ), new ElementDataPathEndPoint( edge.ConnectorTwo, affinityTwo ) )
		{
			this.edge = edge;
			this.datapath = datapath;
		}
		#endregion

		#region Overriden methods
		public override void Connect()
		{
			base.Connect();
			base.Validate();

			this.Edge.ElementDataPaths.Add( this );
		}

		public override void DisConnect()
		{			
			this.EndPointOne.Affinity.Clear();
			this.EndPointTwo.Affinity.Clear();

			this.Edge.ElementDataPaths.Remove( this );
		}
		#endregion

		#region Internal methods
		protected override void Validate()
		{
			if( !this.Edge.Valid )
				throw new DataPathException( "Invalid Data Path \n" + this.ToString() );
		}

		internal void Reverse()
		{
			this.EndPointOne.Affinity.SignFlip();
			this.EndPointTwo.Affinity.SignFlip();
		}
		#endregion

		#region Access members
		private DataPath datapath;
		public DataPath DataPath
		{
			get{ return datapath; }
		}

		private Edge.Edge edge;
		public Edge.Edge Edge
		{ 
			get{ return edge; }
		}

		public override Bandwidth BandwidthMax
		{ 
			get{ return this.Edge.BandwidthMax; }
		}

		public bool IsActive
		{
			get{ return this.DataPath.IsActive; }
		}

		public new ElementDataPathEndPoint EndPointOne
		{
			get{ return base.EndPointOne as ElementDataPathEndPoint; }
		}

		public new ElementDataPathEndPoint EndPointTwo
		{
			get{ return base.EndPointTwo as ElementDataPathEndPoint; }
		}

		public ElementDataPathEndPoint EndPoint( Connector.Connector c )
		{
			return base.EndPoint( c ) as ElementDataPathEndPoint;
		}

		/// <summary>
		/// Finds the node's connector whose edge carries this element and classifies that end. If
		/// no such connector exists, the result is Indeterminate.
		/// </summary>
		public EnumOrientation Orientation( Node.ConnectedNode n )
		{
			foreach( Connector.Connector c in n.Connectors )
			{
				if( c.Edge.ElementDataPaths.Contains( this ) )
					return Orientation( c );
			}

			return EnumOrientation.Indeterminate;
		}

		/// <summary>
		/// Positive here with Negative at the opposite end means data arrives (Incoming), and the
		/// reverse means it leaves (Outgoing). Any other pair, including the Neutral ends left
		/// before AssignAffinities runs, is Indeterminate. A lookup failure for a connector that is
		/// not on this element is traced and also gives Indeterminate.
		/// </summary>
		public EnumOrientation Orientation( Connector.Connector c ) //end - one or end - two
		{
			try
			{
				ElementEndPoint endPoint = this[c];
				if( endPoint.Affinity.Sign_ == Affinity.Sign.Positive && endPoint.OppositeEnd.Affinity.Sign_ == Affinity.Sign.Negative ) 
					return EnumOrientation.Incoming;
				else 
				{
					if( endPoint.Affinity.Sign_ == Affinity.Sign.Negative && endPoint.OppositeEnd.Affinity.Sign_ == Affinity.Sign.Positive ) 
						return EnumOrientation.Outgoing;
					else 
						return EnumOrientation.Indeterminate;
				}
			}
			catch( System.Exception e )
			{
				Lannoria.Diagnostics.Trace.WriteLine( e.Message + "\n" + e.StackTrace, TraceLevel.Warning );
			}
			
			return EnumOrientation.Indeterminate;
		}//Orientation

		/// <summary>
		/// The Negative end is the one AssignAffinities gives to the upstream node, so this reads
		/// the sending side. ReceiveRate reads the Positive, downstream end.
		/// </summary>
		public Affinity SendRate
		{
			get{ return this[Affinity.Sign.Negative].Affinity; }
		}

		public Affinity ReceiveRate
		{
			get{ return this[Affinity.Sign.Positive].Affinity; }
		}
		#endregion

		#region overloaded comparison member
		/// <summary>
		/// Matches on GUID, both end affinities and active state; unlike Equals, it does not call
		/// the base comparison.
		/// </summary>
		public bool CompareEqual( ElementDataPath element )
		{
			if( element == null )
				return false;
			if( !element.GUID.Equals( this.GUID ) )
				return false;
			
			Affinity affinityOne = element.EndPointOne.Affinity;
			Affinity affinityTwo = element.EndPointTwo.Affinity;
			if( !affinityOne.Equals( this.EndPointOne.Affinity ) )
				return false;
			if( !affinityTwo.Equals( this.EndPointTwo.Affinity ) )
				return false;
			if( element.IsActive != this.IsActive )
				return false;
			
			return true;
		}
		#endregion

		#region overriden  methods
		/// <summary>
		/// Extends the base comparison by also requiring both elements to belong to paths with the
		/// same GUID and the same active state.
		/// </summary>
		public override bool Equals(object obj)
		{
			if( obj == null )
				return false;

			ElementDataPath element = ( ElementDataPath )obj;

			if( !base.Equals( element ) )
				return false;
			
			if( !this.DataPath.GUID.Equals( element.DataPath.GUID ) )
				return false;
			if( this.DataPath.IsActive != element.DataPath.IsActive )
				return false;
			
			return true;
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}
		#endregion
	}//class ElementDataPath
}
