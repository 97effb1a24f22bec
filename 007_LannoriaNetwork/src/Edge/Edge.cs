/*
 * Link between two connectors inside a compound node. Connect marks both connectors as holding
 * this edge and adds it to the parent container's Edges, and DisConnect undoes both. Capacity is
 * the smaller of the two connector maximums, and load is the sum over the data-path elements
 * registered in ElementDataPaths.
 */
using System;
using Lannoria.Diagnostics;
using Lannoria.Collection;
using Lannoria.Common.Quantity;
using Lannoria.Network.DataPath;
using Lannoria.Network.Node;
using Lannoria.Network.Connector;
using Lannoria.Network.Connection;
using Lannoria.Network.Algorithm.Graph;
using Lannoria.Network.Exception;

namespace Lannoria.Network.Edge
{
	[Serializable]
	public class Edge : Connection.Connection
	{
		#region Constructor
		public Edge( Connector.Connector connectorOne, Connector.Connector connectorTwo, CompoundConnectedNode parent )
			: base( new EdgeEndPoint( connectorOne ), new EdgeEndPoint( connectorTwo ) )
		{
			parentContainer = parent;
		}
		#endregion

		#region Overriden methods
		public override void Connect()
		{
			// With physical validation on, connectors that both already hold an edge are rejected,
			// and their edges stay as they are.
			if( Connection.Connection.ValidationLevel[EnumValidationLevel.Physical] )
			{
				if( this.ConnectorOne.Edge != null && this.ConnectorTwo.Edge != null )
				{
					throw new Lannoria.Network.Exception.ExceptionEdge( "Cannot establish an edge connection as a connection already exists." );
				}
			}

			// Connectors are assigned only when the base connect leaves the edge valid. A null
			// parent container throws after the connectors already point at this edge.
			base.Connect();

			if( base.Valid )
			{
				this.ConnectorOne.Edge = this;
				this.ConnectorTwo.Edge = this;
				
				if( this.ParentContainer == null || this.ParentContainer.Edges == null )
					throw new Lannoria.Network.Exception.ExceptionEdge( "The Edge's Parent Container is null" );
				else 
					this.ParentContainer.Edges.Add( this );
			}
		}
		
		public override void DisConnect()
		{
			// Connectors are released only once the base disconnect leaves the edge invalid, but
			// the edge is removed from the parent's Edges by GUID either way.
			base.DisConnect();

			if( !this.Valid )
			{
				this.ConnectorOne.Edge = null;
				this.ConnectorTwo.Edge = null;
			}

			if( this.ParentContainer == null || this.ParentContainer.Edges == null )
				throw new Lannoria.Network.Exception.ExceptionEdge( "The Edge's Parent Container is null" );
			else 
				this.ParentContainer.Edges.Remove( this.GUID );				
		}
		#endregion

		#region Access
		private string name;
		public string Name
		{
			get{ return name;}
			set{ name = value; }
		}

		private CompoundConnectedNode parentContainer;
		public CompoundConnectedNode ParentContainer
		{
			get{ return parentContainer; }
		}

		private Lannoria.Network.DataPath.ElementDataPathMap elementDataPathMap = new Lannoria.Network.DataPath.ElementDataPathMap();
		public Lannoria.Network.DataPath.ElementDataPathMap ElementDataPaths
		{ 
			get{ return elementDataPathMap; }
		}

		/// <summary>
		/// Counts the parent container and each ancestor above it: a container with no parent gives
		/// 1, and a null container gives 0.
		/// </summary>
		public int Level
		{ 
			get
			{
				Node.Node test = this.ParentContainer;
				int count = 0;
				while( test != null )
				{
					test = test.Parent;
					count++;
				}
				return count;
			}
		}

		public new Connector.Connector ConnectorOne
		{
			get{ return this.EndPointOne.Connector; }
		}

		public new Connector.Connector ConnectorTwo
		{
			get{ return this.EndPointTwo.Connector; }
		}

		/// <summary>
		/// The weaker connector sets the limit, so maximums of 100 and 40 give 40; a missing
		/// connector gives 0.
		/// </summary>
		public override Bandwidth BandwidthMax
		{
			get
			{ 
				Bandwidth bandwidth = new Bandwidth( 0.0, Multiplier.Mega, Multiplier.NONE );
				if( this.EndPointOne.Connector == null || this.EndPointTwo.Connector == null ) 
				{
					bandwidth = new Bandwidth( 0.0 );
				}
				else
				{
					bandwidth.Normalized = Math.Min( this.EndPointOne.Connector.BandwidthMax.Normalized, this.EndPointTwo.Connector.BandwidthMax.Normalized );
				}
				
				return bandwidth; 
			}
		}

		/// <summary>
		/// Sums the utilized bandwidth of every data-path element on this edge, skipping any
		/// element whose read throws.
		/// </summary>
		public override Bandwidth BandwidthUtilized
		{
			get
			{ 
				Bandwidth utilized = new Bandwidth( 0.0 );
				utilized.Clear();
				foreach( ElementDataPath element in this.ElementDataPaths )
				{
					try
					{
						utilized.Normalized += element.BandwidthUtilized.Normalized;
					}
					catch( System.Exception ) { /* do nothing */ }
				}
				return utilized; 
			}
		}
		#endregion

		#region Overriden methods
		/// <summary>
		/// Extends the base comparison with name and element-map checks. The name is compared only
		/// when the other edge has one, and the maps match on element GUIDs.
		/// </summary>
		public override bool Equals(object obj)
		{
			if( obj == null )
				return false;
			if( !base.Equals( obj ) )
				return false;

			Edge edge = (Edge)obj;
			
			if( edge.Name != null && !edge.Name.Equals( this.Name ) )
				return false;
			if( !edge.ElementDataPaths.Equals( this.ElementDataPaths ) )
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public override void PrintSummary()
		{
			base.PrintSummary ();

			//dataPathStuff
			foreach( ElementDataPath elem in this.ElementDataPaths )
			{
				Trace.WriteLine( "Affinity One: " + elem.EndPointOne.Affinity.ToString() );
				Trace.WriteLine( "Affinity Two: " + elem.EndPointTwo.Affinity.ToString() );
			}
		}
		#endregion
	}//class Edge
}//namespace
