/*
 * Describes how media is placed for one backup type. It holds the Initial and Next placement
 * modes, both New by default, and a Join flag, false by default. Subclasses set the type through
 * the protected BackupType, and StateSnapshot writes every field as a Verbose trace line.
 */
using System;
using Lannoria.Common.Enum;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// BackupPlacement
	/// </summary>
	[Serializable]
	public class BackupPlacement 
	{
		private EnumBackupType backupType;
		private EnumModePlacement initial = EnumModePlacement.New;
		private EnumModePlacement next = EnumModePlacement.New;
		private bool join = false;

		public BackupPlacement(EnumBackupType backupType) {
			this.backupType = backupType;
		}

		/// <summary>
		/// Runs the type constructor first, then overrides the two default modes.
		/// </summary>
		public BackupPlacement(EnumModePlacement initial, EnumModePlacement next, EnumBackupType backupType) : this(backupType) {
			this.initial = initial;
			this.next = next;
		}


		
		public EnumModePlacement Initial {
			get { return initial;}
			set { initial = value;}
		}

		public EnumModePlacement Next {
			get { return next;}
			set { next = value;}
		}

		protected EnumBackupType  BackupType {
			get { return backupType; }
			set {backupType = value;}
		}

		public bool Join {
			get { return join;}
			set { join = value;}
		}

		/// <summary>
		/// Writes nothing unless Lannoria.Diagnostics.Trace.Enabled is set, because each WriteLine
		/// returns early otherwise.
		/// </summary>
		public void StateSnapshot () {
			Trace.WriteLine("PLACEMENT @ " + this.GetType().Name, TraceLevel.Verbose);
			Trace.WriteLine("\tBacupType : " + BackupType.ToString(), TraceLevel.Verbose);
			Trace.WriteLine("\tInitial : " + Initial,TraceLevel.Verbose);
			Trace.WriteLine("\tNext : " + Next,TraceLevel.Verbose);
			Trace.WriteLine("\tJoin : " + Join, TraceLevel.Verbose);
		}

	}
}
