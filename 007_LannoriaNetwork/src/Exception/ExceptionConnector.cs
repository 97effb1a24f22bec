/*
 * Serializable ApplicationException subclass whose one constructor hands the given message
 * straight to the base class.
 */
using System;

namespace Lannoria.Network.Exception
{
	#region ConnectorExceptions
	[Serializable()]
	public class ExceptionConnector : System.ApplicationException
	{
		public ExceptionConnector(string msg): base(msg) {}
	}
	#endregion  		
}
