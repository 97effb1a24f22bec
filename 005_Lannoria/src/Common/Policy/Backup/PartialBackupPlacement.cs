/*
 * Placement shared by partial, incremental and differential backups. It starts as Partial, and the
 * Set methods switch the protected type while leaving Initial, Next and Join untouched.
 */
using System;
using Lannoria.Common.Enum;

namespace Lannoria.Common.Policy.Backup
{

	/// <summary>
	/// PartialBackupPlacement : BackupPlacement
	/// </summary>
	[Serializable]
	public class PartialBackupPlacement : BackupPlacement
	{
		public PartialBackupPlacement () : base(EnumBackupType.Partial) {}
	
		public void SetPartial () {
			this.BackupType = EnumBackupType.Partial;
		}
		public void SetIncremental () {
			this.BackupType = EnumBackupType.Incremental;
		}
		public void SetDifferential () {
			this.BackupType = EnumBackupType.Differential;
		}      
	}
}
