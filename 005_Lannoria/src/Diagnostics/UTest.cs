using NUnit.Framework;

namespace Lannoria.Diagnostics
{
	/// <summary>
	/// Summary description for UTestTrace.
	/// </summary>
	[TestFixture]
	public class UTest
	{
		[Test]
		public void Test () {
			// Tracing is off unless a caller enables it, so this call writes nothing.
			Trace.WriteLine("This is test", TraceLevel.Warning);			
		}

		[Test]
		public void EnabledTracingStaysOnWhenTheTraceIsBuilt () {
			// A trace built after Enabled was set, as on the first call of a run.
			typeof(Trace).GetField("_instance_", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
			System.IO.StringWriter log = new System.IO.StringWriter();
			System.Diagnostics.TextWriterTraceListener listener = new System.Diagnostics.TextWriterTraceListener(log);
			Trace.Listeners.Add(listener);
			Trace.Enabled = true;
			try {
				Trace.WriteLine("first");
				Trace.WriteLine("second");
			} finally {
				Trace.Enabled = false;
				Trace.Listeners.Remove(listener);
			}
			listener.Flush();
			StringAssert.Contains("second", log.ToString());
		}

	}
}
