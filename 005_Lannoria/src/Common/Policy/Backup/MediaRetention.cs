/*
 * Named retention policy that owns its own Placement and BackupSet rotation, with TimeFrame
 * defaulting to 1; MediaRetentionMap keys it by Name.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// MediaRetention — placement and rotation of media over a time frame
	/// </summary>
	[Serializable]
	public class MediaRetention
	{
		private string name;
		private Placement placement = new Placement();
		private BackupSet backupSet = new BackupSet();
		private int timeFrame = 1;

		/// <summary>
		/// Leaves Name null, and MediaRetentionMap.Add uses Name as the key.
		/// </summary>
		public MediaRetention() {
		}

		public MediaRetention(string name) {
			this.name = name;
		}

		public string Name {
			get { return name;}
			set { name = value;}
		}

		public Placement Placement {
			get { return placement;}
			set { placement = value;}
		}

		public BackupSet Rotation {
			get { return backupSet;}
			set { backupSet = value;}
		}

		public int TimeFrame {
			get { return timeFrame;}
			set { timeFrame = value;}
		}

		/// <summary>
		/// Traces TimeFrame first, then the placements, then the full, incremental and differential
		/// rotations.
		/// </summary>
		public void StateSnapshot () {
			Trace.WriteLine("TimeFrame : " + TimeFrame, TraceLevel.Verbose);
			this.Placement.StateSnapshot();
			Rotation.StateSnapshot();
		}
	}
}
