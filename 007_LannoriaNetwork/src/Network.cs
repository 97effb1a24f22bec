/*
 * Models a network as a named record around one root compound node, with a composite query and a
 * summary both built from the network itself in ConstructorCommon. The environment type is not
 * stored but worked out on every read of TopologyEnvironment, first from the servers' Fibre
 * Channel cards and then from the ISV jobs found by the query. Clone gives the whole graph to
 * CloneFactory for a serialize-and-deserialize deep copy, which is why these types carry
 * [Serializable].
 */
using System;
using Lannoria.Common.Quantity;
using Lannoria.Common.Quantity.Complex;

using Lannoria.Diagnostics;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Workload;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Collection;
using Lannoria.Network.Query;
using Lannoria.Network.Connector;
using Lannoria.Network.Connector.Family;

namespace Lannoria.Network
{
	[Serializable]
	[Obsolete("Ideally this information should be extracted from the containing environment i.e. topology node")]
	public enum EnumEnvironmentType
	{
		DAS,
		SAN,
		LAN,
		LANnSAN,
		InvalidEnum
	}
			
	[Serializable]
	public enum EnumSource
	{
		NetworkSniffer,
		Engine,
		UserInterface,
		External,
		NA
	}

	[Serializable]
	public enum EnumVerb
	{
		// Used by selector to determine who can queue the event at what time.
		ExpectedBackupStart, ExpectedBackupFinish,

		// Used by schedulers to broadcast event
		BackupStarted, BackupFinished, 
		
		// Indicates backup is in progress
		BackupInProgress,

		// Simulators should be listening to this to stop all the process
		// update state to terminated. 
		DisasterHappened,

		RequestArrived,
		ResponseSend,

        SimulatorStart,
        SimulatorEnd,

		Saturated
		, End
	}
	
	[Serializable]
	public class Network
	{
		private string name = string.Empty;
		private string description = string.Empty;
		private EnumSource source = EnumSource.NA;
		private string versionProduct = string.Empty;
		/// <summary>
		/// The three dates are set only at construction; no member of this class changes them, and
		/// a clone keeps the original's values.
		/// </summary>
		private DateTime dateCreated = DateTime.Now;
		private DateTime dateModified = DateTime.Now;
		private DateTime dateAccessed = DateTime.Now;
		
		private CompoundConnectedNode node;
		private CompositeQuery query;

		/// <summary>
		/// Each constructed network gets a new GUID, but Clone copies this field, so a clone
		/// carries the same GUID until a caller sets another.
		/// </summary>
		private Guid guid = System.Guid.NewGuid();

		private SummaryNetwork summary;
		
		public Network(string name)
		{
			this.name = name;
			this.ConstructorCommon();
		}

		/// <summary>
		/// Chains to the name constructor, so node.Name is read first; the node is assigned only
		/// after that constructor has run ConstructorCommon.
		/// </summary>
		public Network( CompoundConnectedNode node ) : this( node.Name )
		{
			this.node = node;
			this.ConstructorCommon();
		}

		private void ConstructorCommon()
		{
			this.query = new CompositeQuery( this );
			
			this.Summary_ = new SummaryNetwork( this );
		}

		#region Public Properties

		public string Name
		{
			get{ return this.name;}
			set{ this.name = value;}
		}

		public string Description
		{
			get{ return this.description;}
			set{ this.description =value;}
		}

		public EnumSource Source
		{
			get{ return this.source;}
		}

		public string VersionProduct
		{
			get{ return this.versionProduct;}
			set{ this.versionProduct = value;}
		}

		public DateTime DateCreated
		{
			get{ return this.dateCreated;}
		}

		public DateTime DateModified
		{
			get{ return this.dateModified;}
		}

		public DateTime DateAccessed
		{
			get{ return this.dateAccessed;}
		}

		public EnumEnvironmentType TopologyEnvironment
		{
			get{ return this.DetermineEnvironment(); }
		}

		public CompoundConnectedNode Node 
		{
			get { return this.node; }
			set { this.node = value;}
		}

		public CompositeQuery Query
		{
			get{ return this.query; }
		}

		public SummaryNetwork Summary
		{
			get{ return this.summary; }
		}

		#endregion


		/// <summary>
		/// The setter is protected only, so subclasses may replace the summary that
		/// ConstructorCommon creates.
		/// </summary>
		protected SummaryNetwork Summary_
		{
			set{ this.summary = value; }
		}

		public System.Guid GUID
		{
			get{ return this.guid;}
			set{ this.guid = value;}
		}

		/// <summary>
		/// Returns SAN at once if the root is a TopologyNode and any server's card has at least one
		/// FC peripheral connector. Otherwise the ISV jobs decide: while env is still DAS each
		/// job's type is taken, later DAS jobs are skipped, a repeat is kept, and a second,
		/// different non-DAS type throws. Example: jobs LAN, DAS, LAN give LAN; LAN then SAN
		/// throws.
		/// </summary>
		private EnumEnvironmentType DetermineEnvironment()
		{
			EnumEnvironmentType env = EnumEnvironmentType.DAS;
			if( this.Node is TopologyNode )
			{
				TopologyNode tnode = this.Node as TopologyNode;
				foreach( ComputerNode server in tnode.Servers )
				{
					foreach( StorageControllerCard card in server.StorageControllerCards )
					{
						if( card.PeripheralConnectors[ EnumConnectorFamily.FC ].Length > 0 )
						{
							return EnumEnvironmentType.SAN;
						}
					}
				}
			}

			ISVNodeMap list = this.Query.ISVQuery.FindAll();
			foreach( ISVNode node in list )
			{
				foreach( Job job in node.Jobs )
				{
					if( env == EnumEnvironmentType.DAS ) 
					{
						env = job.EnumEnvironmentType ;
						continue;
					}

					if( job.EnumEnvironmentType == EnumEnvironmentType.DAS )
					{
						continue;
					}

					if( env == job.EnumEnvironmentType )
					{
						env = job.EnumEnvironmentType;
						continue;
					}

					throw new System.Exception( "Unable to handle more than one type of environments [" + env.ToString() + " & " + job.EnumEnvironmentType.ToString() + "]" );
				}
			}

			return env;
		}

		/// <summary>
		/// Deep copy through CloneFactory; everything reachable from this network, query and
		/// summary included, must be serializable or BinaryFormatter throws.
		/// </summary>
		public Network Clone()
		{
			CloneFactory cf = new CloneFactory();
            return cf.Create( this );
		}
	}
}
