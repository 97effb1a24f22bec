/*
 * Serializable ApplicationException subclass whose one constructor hands the given message
 * straight to the base class.
 */
using System;

namespace Lannoria.Network.Exception
{
	#region Connection Exceptions
	[Serializable]
	public class ExceptionConnection: System.ApplicationException
	{
		public ExceptionConnection(string msg): base(msg) {}
	}
	#endregion  		
}
