using System;

namespace Lannoria.SolutionFeeder.Exception
{
	/// <summary>
	/// Summary description for ExceptionSolutionFeeder.
	/// </summary>
	public class ExceptionSolutionFeeder : System.Exception
	{
		/// <summary>
		/// The message is passed unchanged to the base exception.
		/// </summary>
		public ExceptionSolutionFeeder (string msg) : base (msg)
		{

		}

	}

}
