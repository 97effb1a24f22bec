using Lannoria.Diagnostics;
using Lannoria.Common.Quantity;
using Lannoria.Network;
using Lannoria.Network.Parser;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Size of a full backup of each job: the used data of the source volumes of its paths that end
	/// on tape. The smallest and largest go to NearlineMinPerJob and NearlineMaxPerJob, from which
	/// the tape drive optimizers size the drive capacity they look for.
	/// </summary>
	public class BackupSizeAnalyzer : ISVNodeParser, IAnalyzer
	{
		private Data minPerJob = new Data();
		private Data maxPerJob = new Data();
		private int jobCount = 0;

		#region Overridden Methods

		protected override void OnReset()
		{
			minPerJob.Normalized = 0;
			maxPerJob.Normalized = 0;
			jobCount = 0;
		}

		protected override void OnJob(Job job)
		{
			double size = Size(job);

			if (jobCount == 0 || size < minPerJob.Normalized)
				minPerJob.Normalized = size;
			if (jobCount == 0 || size > maxPerJob.Normalized)
				maxPerJob.Normalized = size;
			jobCount++;

			Trace.WriteLine("Job [" + job.Name + "] backs up " + new Data(size).ToString(), TraceLevel.Verbose);

			base.OnJob(job);
		}

		protected override void OnPrint()
		{
			Trace.WriteLine("Backup Size per Job : " + minPerJob.ToString() + " - " + maxPerJob.ToString() + " (" + jobCount + " jobs)", TraceLevel.Verbose);
		}

		#endregion

		/// <summary>
		/// The used data of the source volumes of the job's paths that end on tape.
		/// </summary>
		internal static double Size(Job job)
		{
			double size = 0;
			foreach (Path path in job.Paths)
			{
				if (path.ToVolume.Parent is TapeDriveNode)
				{
					size += path.FromVolume.UsedSize.Normalized;
				}
			}
			return size;
		}

		public void Update(SummaryNetwork summary)
		{
			summary.NearlineMinPerJob.Normalized = minPerJob.Normalized;
			summary.NearlineMaxPerJob.Normalized = maxPerJob.Normalized;
		}
	}
}
