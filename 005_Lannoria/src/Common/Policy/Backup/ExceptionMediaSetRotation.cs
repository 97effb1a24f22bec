using System;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// Summary description for ExceptionMediaSetRotation.
	/// </summary>
	[Serializable]
	public class ExceptionMediaSetRotation : Exception
	{
		/// <summary>
		/// Exception type for media set rotation errors.
		/// </summary>
		public ExceptionMediaSetRotation(string message) : base(message) {
		}	
	}
}
