using System;

namespace Lannoria.Network.Exception
{
	/// <summary>
	/// Summary description for SwapExceptions.
	/// </summary>
	public class SwapException: System.ApplicationException
	{
		/// <summary>
		/// Not marked Serializable, unlike most exceptions here.
		/// </summary>
		public SwapException(string msg): base(msg) {}
	}
}
