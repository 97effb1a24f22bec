namespace Lannoria.Common.Exceptions
{
	/// <summary>
	/// Summary description for ExceptionMessages.
	/// </summary>
	public class ExceptionMessages
	{
		/// <summary>
		/// Format string; {0} takes the name of the class that raised the exception.
		/// </summary>
		public static readonly string EXCEPTION_ERROR = "Error: Class {0} has raised an exception";

		public ExceptionMessages()
		{
		}
	}
}
