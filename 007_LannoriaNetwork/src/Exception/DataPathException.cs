/*
 * Serializable exception type whose single constructor passes a message to System.Exception and
 * adds no state.
 */
using System;

namespace Lannoria.Network.Exception
{
	#region Data Path exception

	[Serializable]
	public class DataPathException : System.Exception
	{
		public DataPathException(string message) : base(message) {}
	}

	#endregion
}
