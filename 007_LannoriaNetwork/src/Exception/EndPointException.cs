/*
 * Serializable exception deriving from System.Exception that carries only a message string and
 * nothing else.
 */
using System;

namespace Lannoria.Network.Exception
{
	#region EndPoint Exceptions

	[Serializable]
	public class EndPointException : System.Exception
	{
		public EndPointException(string message) : base(message) {}
	}

	#endregion
}
