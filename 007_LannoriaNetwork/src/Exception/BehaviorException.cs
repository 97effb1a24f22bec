using System;

namespace Lannoria.Network.Exception
{
	#region Behavior Exceptions
	/// <summary>
	/// Summary description for BhvException.
	/// </summary>
	[Serializable]
	public class BehaviorException : System.ApplicationException
	{
		/// <summary>
		/// Only a message constructor exists, so callers cannot attach an inner exception.
		/// </summary>
		public BehaviorException(string msg): base(msg) {}
	}

	#endregion  		
}
