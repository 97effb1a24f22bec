using System;

namespace Lannoria.Network.Exception
{
	#region Base Class Exception
	/// <summary>
	/// Summary description for MatchingException.
	/// </summary>
	[Serializable]
	public class MatchingException : System.ApplicationException
	{
		/// <summary>
		/// Thrown by the test helper when a connector has a gender outside Male, Female and NA.
		/// </summary>
		public MatchingException(string msg): base(msg) {}
	}
	#endregion
}
