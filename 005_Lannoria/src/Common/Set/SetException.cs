using System;

namespace Lannoria.Common.Set
{
	/// <summary>
	/// 
	/// </summary>
	public class SetException : Exception
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="message"></param>
		public SetException(string message) : base(message)
		{}
	}	
}
