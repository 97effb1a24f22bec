/*
 * Gathers into Jobs the jobs of ISV nodes that have at least one path on the given tape drive.
 * DoMatch returns false for every node, including ISV nodes that yielded jobs, so the result lives
 * only in Jobs.
 */
using System;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Network.Node.Device.Storage;

namespace Lannoria.Network.Query.ISVQuery
{
	/// <summary>
	/// Collects the jobs of any ISV within a Network whose paths use a specific tape drive
	/// </summary>
	[Serializable]
	public class FilterJobsByTapeDrive : BaseFilter
	{
		private Lannoria.Network.Node.Device.Storage.TapeDriveNode tapedriveNode;
		private Lannoria.Network.Collection.JobMap jobs = new JobMap();

		#region constructor

		public FilterJobsByTapeDrive(Lannoria.Network.Node.Device.Storage.TapeDriveNode tapedrive)
		{
			// Sets the drive through the property. Changing TapeDrive later affects only the nodes
			// matched after the change.
			this.TapeDrive = tapedrive;
		}
		#endregion

		/// <summary>
		/// inherited from BaseFilter
		/// </summary>
		/// <param name="node"></param>
		/// <returns></returns>
		public override bool DoMatch(Lannoria.Network.Node.Node node)
		{
            if (!(node is ISVNode))
            {
                return false;
            }
            
            ISVNode isvNode = node as ISVNode;

			foreach (Job job in isvNode.Jobs)
			{
				foreach (Path p in job.Paths)
				{
					// Add runs once for each matching path, so a job with two paths on this drive
					// is passed to Jobs twice.
					if (p.TapeDrive == this.TapeDrive)
					{
                        this.Jobs.Add(job);
					}
				}
			}
			return false;
			
		}

		public JobMap Jobs
		{
			get
			{
				return jobs;
			}
		}

		public Lannoria.Network.Node.Device.Storage.TapeDriveNode TapeDrive
		{
			get
			{
				return this.tapedriveNode;
			}
			set
			{
				this.tapedriveNode = value;
			}
		}

	}
}
