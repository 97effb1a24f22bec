/*
 * Node query for ISV jobs and paths tied to one tape drive. Each call builds a fresh filter, runs
 * Execute, then returns that filter's collection, so results never carry over between calls.
 */
using System;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Network.Query.ISVQuery
{
	[Serializable]
	public class JobQuery : Query.NodeQuery.NodeQuery
	{
		public JobQuery( Lannoria.Network.Network network )
		  : base( network )
		{
		}

		public Lannoria.Network.Collection.JobMap FindJobsByTapeDrive( TapeDriveNode tapedrive )
		{
			FilterJobsByTapeDrive filter = new FilterJobsByTapeDrive(tapedrive);
			Execute(filter);
			return filter.Jobs;
		}

		public Lannoria.Network.Node.Application.ISV.PathArray FindPathsByTapeDrive( TapeDriveNode tapedrive )
		{
			FilterPathsByTapeDrive filter = new FilterPathsByTapeDrive(tapedrive);
			Execute(filter);
			return filter.Paths;
		}
	}
}
