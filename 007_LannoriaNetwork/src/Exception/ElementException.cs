using System;

namespace Lannoria.Network.Exception
{
	/// <summary>
	/// Summary description for ElementException.
	/// </summary>
	public class ElementException: System.ApplicationException
	{
		/// <summary>
		/// Not marked Serializable, unlike most exceptions here.
		/// </summary>
		public ElementException(string msg): base(msg) {}
	}
}
