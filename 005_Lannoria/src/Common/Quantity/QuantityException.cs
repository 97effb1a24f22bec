using System;

namespace Lannoria.Common.Quantity
{
	/// <summary>
	/// Exception class for Quantity classes
	/// </summary>
	public class QuantityException : System.Exception
	{
		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="message"></param>
		public QuantityException(string message) : base(message)
		{}
	}
}
