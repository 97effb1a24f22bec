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
			// Tracing is disabled once the singleton exists, so this call usually writes nothing.
			Trace.WriteLine("This is test", TraceLevel.Warning);			
		}

	}
}
