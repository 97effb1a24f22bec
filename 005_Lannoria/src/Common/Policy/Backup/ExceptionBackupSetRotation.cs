using System;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// Summary description for ExceptionBackupSetRotation.
	/// </summary>
	[Serializable]
	public class ExceptionBackupSetRotation : Exception
	{
		/// <summary>
		/// Exception type for backup set rotation errors.
		/// </summary>
		public ExceptionBackupSetRotation(string message) : base(message) {
		}	
	}
}
