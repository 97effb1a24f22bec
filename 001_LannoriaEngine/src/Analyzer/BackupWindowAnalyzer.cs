using System.Collections;

using Lannoria.Diagnostics;
using Lannoria.Network;
using Lannoria.Network.Parser;
using Lannoria.Network.Node.Application.ISV;

namespace Lannoria.Engine.Analyzer
{
	/// <summary>
	/// Backup windows of the simulated sessions (seconds from start to finish): the shortest, the
	/// longest and the average, and the ideal transfer time of each path (its source data at the
	/// full rate of its slower data path). Sessions that did not finish are left out.
	/// </summary>
	public class BackupWindowAnalyzer : ISVNodeParser, IAnalyzer
	{
		private double windowMin = 0;
		private double windowMax = 0;
		private double windowSum = 0;
		private int sessionCount = 0;
		private ArrayList idealTransferTimes = new ArrayList();

		#region Overridden Methods

		protected override void OnReset()
		{
			windowMin = 0;
			windowMax = 0;
			windowSum = 0;
			sessionCount = 0;
			idealTransferTimes.Clear();
		}

		protected override void OnSession(Session session)
		{
			double window = session.BackupWindow.TotalSeconds;
			if (window <= 0)
				return;

			if (sessionCount == 0 || window < windowMin)
				windowMin = window;
			if (sessionCount == 0 || window > windowMax)
				windowMax = window;
			windowSum += window;
			sessionCount++;
		}

		protected override void OnPath(Path path)
		{
			if (!double.IsNaN(path.IdealTransferTime))
				idealTransferTimes.Add(path.IdealTransferTime);
		}

		protected override void OnPrint()
		{
			Trace.WriteLine("Backup Window Min : " + windowMin + " s", TraceLevel.Verbose);
			Trace.WriteLine("Backup Window Max : " + windowMax + " s", TraceLevel.Verbose);
			Trace.WriteLine("Backup Window Average : " + Average + " s (" + sessionCount + " sessions)", TraceLevel.Verbose);
			foreach (double time in idealTransferTimes)
			{
				Trace.WriteLine("Ideal Transfer Time : " + time + " s", TraceLevel.Verbose);
			}
		}

		#endregion

		private double Average
		{
			get { return sessionCount == 0 ? 0 : windowSum / sessionCount; }
		}

		public void Update(SummaryNetwork summary)
		{
			summary.BackupWindowMin = windowMin;
			summary.BackupWindowMax = windowMax;
			summary.BackupWindowAverage = Average;
			summary.IdealTransferTimes.Clear();
			summary.IdealTransferTimes.AddRange(idealTransferTimes);
		}
	}
}
