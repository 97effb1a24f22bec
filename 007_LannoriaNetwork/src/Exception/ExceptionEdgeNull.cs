/*
 * Serializable ApplicationException subclass whose one constructor hands the given message
 * straight to the base class.
 */
using System;

namespace Lannoria.Network.Exception
{
	#region EdgeNull Exceptions
	[Serializable]
	public class ExceptionEdgeNull: System.ApplicationException
	{
		public ExceptionEdgeNull(string msg): base(msg) {}
	}
	#endregion
}
