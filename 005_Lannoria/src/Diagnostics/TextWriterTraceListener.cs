using System.IO;

namespace Lannoria.Diagnostics
{
	/// <summary>
	/// Summary description for TextWriterTraceListener.
	/// </summary>
	public class TextWriterTraceListener : System.Diagnostics.TextWriterTraceListener
	{
		/// <summary>
		/// Thin wrapper so callers can attach a text writer listener through the Lannoria.Diagnostics
		/// namespace.
		/// </summary>
		public TextWriterTraceListener(TextWriter writer) : base(writer) {
		}
	}
}
