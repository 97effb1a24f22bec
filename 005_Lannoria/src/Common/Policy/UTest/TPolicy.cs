/*
 * NUnit check that loading the policy through the ManagerPolicy singleton leaves Policy returning
 * the persistence's own object.
 */
using System;

using NUnit.Framework;
using Lannoria.Common.Configuration;

namespace Lannoria.Common.Policy.UTest
{

	/// <summary>
	/// TPolicy unit test for Policy
	/// </summary>	
	[TestFixture]	
	public class TPolicy
	{

		[SetUp]
		public void Setup() {
			Diagnostics.Trace.Listeners.Add(new Diagnostics.TextWriterTraceListener(Console.Out));
		}

		[Test]
		public void Test () {

			// This message prints only if tracing was enabled elsewhere, since Setup only adds a
			// listener.
			Lannoria.Diagnostics.Trace.WriteLine("No performing save to preserve previous versions", Lannoria.Diagnostics.TraceLevel.Warning);
			ManagerPolicy.Instance().Persistance.Load();
			// Callers read the policy that was loaded.
			Assert.AreSame(ManagerPolicy.Instance().Persistance.Policy, ManagerPolicy.Instance().Policy);

		}

		[TearDown]
		public void CleanUp() {
			// Clears every listener on System.Diagnostics.Trace, not just the console listener
			// added in Setup.
			Diagnostics.Trace.Listeners.Clear();
		}


	}
}
