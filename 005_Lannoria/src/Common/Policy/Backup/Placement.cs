using System;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// Placement — represents a collection of backup types and ways in which 
	///             media is placed for that backup type
	/// </summary>
	[Serializable]
	public class Placement
	{
		private FullBackupPlacement fullBackup = new FullBackupPlacement();
		/// <summary>
		/// A single partial placement is shared by the partial, incremental and differential types;
		/// its type depends on the last Set call.
		/// </summary>
		private PartialBackupPlacement partialBackup = new PartialBackupPlacement();

		public FullBackupPlacement FullBackup {
			get { return this.fullBackup;}
			set { this.fullBackup = value;}
		}

		public PartialBackupPlacement PartialBackup {
			get { return this.partialBackup;}
			set { this.partialBackup = value;}
		}

		/// <summary>
		/// Logs full first, then partial.
		/// </summary>
		public void StateSnapshot () {
			this.FullBackup.StateSnapshot();
			this.PartialBackup.StateSnapshot();
		}
	}
}
