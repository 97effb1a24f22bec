using System;

namespace Lannoria.Network.Exception
{
	#region Edge Exceptions
	/// <summary>
	/// Summary description for ExceptionsEdge.
	/// </summary>
	[Serializable]
	public class ExceptionEdge: System.ApplicationException
	{
		/// <summary>
		/// Carries only a message; no inner exception is kept.
		/// </summary>
		public ExceptionEdge(string msg): base(msg) {}
	}
        #endregion
}
