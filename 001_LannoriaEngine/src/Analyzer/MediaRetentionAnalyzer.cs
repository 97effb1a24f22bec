using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Parser;
using Lannoria.Network.Node.Application.ISV.MediaManagement;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Tape cartridges the backup jobs need to keep their media retention policy: each job's
	/// retention manager replays the job's simulated invocations and answers its media count.
	/// </summary>
	public class MediaRetentionAnalyzer : ISVNodeParser, IAnalyzer
	{
		private int mediaCount = 0;

		#region Overridden Methods

		protected override void OnReset()
		{
			mediaCount = 0;
		}

		protected override void OnMediaRetention(MediaRetentionManager retention)
		{
			int count = retention.Execute();
			Trace.WriteLine("Job [" + retention.Job.Name + "] needs " + count + " media", TraceLevel.Verbose);
			mediaCount += count;
		}

		protected override void OnPrint()
		{
			Trace.WriteLine("Tape Media : " + mediaCount, TraceLevel.Verbose);
		}

		#endregion

		public void Update(SummaryNetwork summary)
		{
			summary.TapeMediaCount = mediaCount;
		}
	}
}
