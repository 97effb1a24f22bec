using System;

namespace Lannoria.Network.Exception
{
	/// <summary>
	/// Summary description for GraphException.
	/// </summary>
	public class ExceptionGraph: System.ApplicationException
	{
		/// <summary>
		/// Not marked Serializable, unlike most exceptions here.
		/// </summary>
		public ExceptionGraph(string msg): base(msg) {}
	}
}
