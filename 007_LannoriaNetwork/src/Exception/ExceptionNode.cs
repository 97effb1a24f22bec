using System;

namespace Lannoria.Network.Exception
{
	/// <summary>
	/// Summary description for NodeExceptions.
	/// </summary>
	public class ExceptionNode: System.ApplicationException
	{
		/// <summary>
		/// Not marked Serializable, unlike most exceptions here.
		/// </summary>
		public ExceptionNode(string msg): base(msg) {}
	}
}
