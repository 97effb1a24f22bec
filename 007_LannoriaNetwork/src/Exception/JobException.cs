using System;

namespace Lannoria.Network.Exception
{
	/// <summary>
	/// Summary description for JobException.
	/// </summary>
	/// 
	[Serializable]
	public class JobException: System.Exception
	{
		/// <summary>
		/// Derives from System.Exception, so ApplicationException handlers do not catch it.
		/// </summary>
		public JobException(string message):base(message) {}
	}
}
