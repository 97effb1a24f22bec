using System;

namespace Lannoria.Network.Exception
{
	/// <summary>
	/// Summary description for PassThroughExceptions.
	/// </summary>
	[Serializable]
	public class PassthroughException: System.ApplicationException
	{
		/// <summary>
		/// Carries only a message; no inner exception is kept.
		/// </summary>
		public PassthroughException(string msg): base(msg) {}
	}
}
