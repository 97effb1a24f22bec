/*
 * Bundles one instance of each query type and hands them out through read-only properties, so
 * callers reach node, device, storage, tape, OS, software, application, job and ISV queries from a
 * single object. All the queries are built in the constructor against the same Network. Nothing is
 * created lazily: every query exists as soon as the constructor returns, and the properties only
 * return those stored references. The network itself is kept for internal callers only.
 */
using System;
using Lannoria.Network.Query.ComputerQuery;
using Lannoria.Network.Query.DeviceQuery;
using Lannoria.Network.Query.ExpansionCardQuery;
using Lannoria.Network.Query.ISVQuery;
using Lannoria.Network.Query.NetworkingQuery;
using Lannoria.Network.Query.NodeQuery;
using Lannoria.Network.Query.OSQuery;
using Lannoria.Network.Query.SoftwareQuery;
using Lannoria.Network.Query.StorageQuery;
using Lannoria.Network.Query.StorageQuery.TapeDriveQuery;

namespace Lannoria.Network.Query
{
	[Serializable]
	public class CompositeQuery
	{
		#region Queries

		/// <summary>
		/// Each field is set once in the constructor and has no setter, so a property always
		/// returns the same query instance for the life of this object.
		/// </summary>
		private NodeQuery.NodeQuery nodeQuery;
		private DeviceQuery.DeviceQuery deviceQuery;
		private StorageControllerCardQuery storageControllerCardQuery;
		private ComputerQuery.ComputerQuery computerQuery;
		private StorageQuery.StorageQuery storageQuery;
		private NetworkingQuery.NetworkingQuery networkingQuery;
		private ApplicationQuery applicationQuery;
		private Lannoria.Network.Query.StorageQuery.TapeDriveQuery.TapeQuery tapeQuery;
		private Lannoria.Network.Query.OSQuery.OSQuery osQuery;
		private SoftwareQuery.SoftwareQuery softwareQuery;
		private Lannoria.Network.Query.ISVQuery.JobQuery jobQuery;
		private ISVQuery.ISVQuery isvQuery;

		#endregion

		/// <summary>
		/// This is the same reference handed to every query below, and it is exposed only
		/// internally through the Network property.
		/// </summary>
		private Network network;

		/// <summary>
		/// There is no null check here; whatever is passed, null included, goes unchanged to all
		/// twelve query constructors.
		/// </summary>
		public CompositeQuery( Network network )
		{
			this.network = network;
			nodeQuery = new NodeQuery.NodeQuery( network );
			deviceQuery = new DeviceQuery.DeviceQuery( network );
			storageControllerCardQuery = new StorageControllerCardQuery( network );
			computerQuery = new Lannoria.Network.Query.ComputerQuery.ComputerQuery( network );
			storageQuery = new Lannoria.Network.Query.StorageQuery.StorageQuery( network );
			networkingQuery = new Lannoria.Network.Query.NetworkingQuery.NetworkingQuery( network );
			tapeQuery = new Lannoria.Network.Query.StorageQuery.TapeDriveQuery.TapeQuery( network );
			applicationQuery = new ApplicationQuery( network );
			osQuery = new Lannoria.Network.Query.OSQuery.OSQuery( network );
			softwareQuery = new SoftwareQuery.SoftwareQuery( network );
			jobQuery = new Lannoria.Network.Query.ISVQuery.JobQuery( network );
			isvQuery = new ISVQuery.ISVQuery( network );
		}

		public NodeQuery.NodeQuery Nodes
		{
			get
			{
				return nodeQuery;
			}
		}
		public DeviceQuery.DeviceQuery Devices
		{
			get
			{
				return deviceQuery;
			}
		}
		public StorageControllerCardQuery StorageControllerCardQuery
		{
			get
			{
				return storageControllerCardQuery;
			}
		}
		public ComputerQuery.ComputerQuery Computers
		{
			get
			{
				return computerQuery;
			}
		}
		public StorageQuery.StorageQuery Storage
		{
			get
			{
				return storageQuery;
			}
		}
		public NetworkingQuery.NetworkingQuery Networking
		{
			get
			{
				return networkingQuery;
			}
		}
		public ApplicationQuery Applications
		{
			get
			{
				return applicationQuery;
			}
		}
		public Lannoria.Network.Query.StorageQuery.TapeDriveQuery.TapeQuery Tapes
		{
			get
			{
				return tapeQuery;
			}
		}
		public Lannoria.Network.Query.OSQuery.OSQuery OS
		{
			get
			{
				return osQuery;
			}
		}
		public SoftwareQuery.SoftwareQuery Software
		{
			get
			{
				return softwareQuery;
			}
		}
		public Lannoria.Network.Query.ISVQuery.JobQuery JobQuery
		{
			get
			{
				return jobQuery;
			}
		}
		public ISVQuery.ISVQuery ISVQuery
		{
			get
			{
				return isvQuery;
			}
		}

		/// <summary>
		/// Internal so code in this assembly can reach the network the queries were built for
		/// without exposing it publicly.
		/// </summary>
		internal Network Network
		{
			get
			{
				return network;
			}
		}
	}
}
