/*
 * Bundles the rotation settings for full, incremental and differential backup sets, each created
 * with its own defaults, and StateSnapshot traces them in that order.
 */
using System;

namespace Lannoria.Common.Policy.Backup
{

	/// <summary>
	/// BackupSet — represents a rotation into the Backup Domain
	/// </summary>
	[Serializable]
	public class BackupSet
	{
		private FullBackupSet full = new FullBackupSet();
		private IncrementalBackupSet incremental = new IncrementalBackupSet();
		private DifferentialBackupSet differential = new DifferentialBackupSet();

		public FullBackupSet Full {
			get { return full; }
			set { full = value;}
		}

		public IncrementalBackupSet Incremental {
			get { return incremental;}
			set { incremental = value;}
		}

		public DifferentialBackupSet Differential {
			get { return differential;}
			set { differential = value;}
		}

		/// <summary>
		/// Each part writes only when tracing is enabled; a part set to null makes this call throw.
		/// </summary>
		public void StateSnapshot () {
			Full.StateSnapshot();
			Incremental.StateSnapshot();
			Differential.StateSnapshot();
		}

	}
}
