/*
 * Placement for full backups: the constructor sets the Full type and nothing here changes it.
 */
using System;
using Lannoria.Common.Enum;

namespace Lannoria.Common.Policy.Backup
{

	/// <summary>
	/// FullBackupPlacement : BackupPlacement
	/// </summary>
	[Serializable]
	public class FullBackupPlacement : BackupPlacement
	{
		public FullBackupPlacement () : base(EnumBackupType.Full) {}
	}
}
