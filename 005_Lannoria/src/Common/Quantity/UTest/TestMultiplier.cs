/*
 * NUnit test of Multiplier arithmetic using Hecta (100) and Deca (10): + adds their values to 110
 * and * multiplies them to 1000. The name and symbol of each combined multiplier are only traced,
 * not asserted.
 */
using System;
using Lannoria.Diagnostics;
using NUnit.Framework;

namespace Lannoria.Common.Quantity.UTest {

	[TestFixture]
	public class TestMultiplier{

		[SetUp]
		public void SetUp() {
			// A console listener is added per test, and CleanUp clears it so output is not
			// duplicated.
			Trace.Listeners.Add(new TextWriterTraceListener(System.Console.Out));
		}

		[Test]
		public void TestOne() {
			Trace.WriteLine("---------- Test Multiplier ----------");
			Multiplier m1 = Multiplier.Hecta;
			Multiplier m2 = Multiplier.Deca;

			Trace.WriteLine("Multiplier Double " + m1.Value);
			Assert.AreEqual(m1.Value, 100);

			Trace.WriteLine("Multiplier Double " + m2.Value);
			Assert.AreEqual( m2.Value, 10 );
			
			Multiplier m3 = m1 + m2;
			Trace.WriteLine("Name\t\t" + m3.Name);
			Trace.WriteLine("Symbol\t\t" + m3.Symbol);
			Trace.WriteLine("Value\t\t" + m3.Value);
			Assert.AreEqual(m3.Value, 110);

			Trace.WriteLine("Add\t\t" + m3.Name);

			
			Multiplier m4 = m1 * m2;
			Trace.WriteLine("Name\t\t" + m4.Name);
			Trace.WriteLine("Symbol\t\t" + m4.Symbol);
			Trace.WriteLine("Value\t\t" + m4.Value);
			Assert.AreEqual(m4.Value, 1000);

			Trace.WriteLine("---------------------------------------" );
		}

		[TearDown]
		public void CleanUp() {
			Trace.Listeners.Clear();
		}
	}
}
