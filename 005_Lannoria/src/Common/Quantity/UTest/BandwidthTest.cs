/*
 * NUnit fixture that walks one Bandwidth through a series of data and time multiplier changes and
 * checks Normalized, Value and both multipliers after each step through VerifyResults. The
 * expected numbers show that a multiplier change alters only Value while Normalized stays put.
 * SetUp sends Trace output to the console before each test, and TearDown removes all listeners
 * afterwards.
 */
using System;
using Lannoria.Diagnostics;
using NUnit.Framework;


namespace Lannoria.Common.Quantity.UTest {
	[TestFixture]
	public class BandwidthTest {

		[SetUp]
		public void SetUp() {
			// CleanUp clears the listeners, so each test sees exactly one console listener instead
			// of piling up duplicates.
			Trace.Listeners.Add(new TextWriterTraceListener(System.Console.Out));

		}

		public void TestOne() {
			Trace.WriteLine("----------- Testing Bandwidth ---------------" );
			Trace.WriteLine("# Simple initialization of new Bandwidth(20):b1" );
			Bandwidth b = new Bandwidth(20);
			b.Print();
			VerifyResults(b, 20 , 20 ,Multiplier.NONE , Multiplier.Second);
			
			Trace.WriteLine("# Assign Normalized=40000 to b1" );
			b.Normalized = 40000;
			b.Print();
			VerifyResults(b, 40000, 40000 ,Multiplier.NONE , Multiplier.Second);

			Trace.WriteLine("# Assign Value=4 and Multiplier to Giga and Second " );
			b[Multiplier.Giga, Multiplier.Second] =4;
			b.Print();
			VerifyResults(b, 4000000000, 4 ,Multiplier.Giga , Multiplier.Second);
			
			Trace.WriteLine("# Assigning Data Multiplier to Mega " );
			b.Data.Multiplier = Multiplier.Mega;
			b.Print();
			// 4000000000 in Mega per second is 4000; the next steps scale that by 60 to 240000 per
			// minute and by 3600 to 14400000 per hour.
			VerifyResults(b, 4000000000, 4000 ,Multiplier.Mega , Multiplier.Second);

			Trace.WriteLine("# Assigning Time Multiplier to Minute " );
			b.Time.Multiplier = Multiplier.Minute;
			b.Print();
			VerifyResults(b, 4000000000, 240000 ,Multiplier.Mega , Multiplier.Minute);
			
			Trace.WriteLine("# Assigning Time Multiplier to Hour " );
			b.Time.Multiplier = Multiplier.Hour;
			b.Print();
			VerifyResults(b, 4000000000, 14400000 ,Multiplier.Mega , Multiplier.Hour);
			
			Trace.WriteLine("# Assigning Time Multiplier to Tera / Hour " );
			b.Time.Multiplier = Multiplier.Hour;
			b.Data.Multiplier = Multiplier.Tera;
			b.Print();
			// Tera per hour: 4000000000 / 10^12 × 3600 = 14.4.
			VerifyResults(b, 4000000000, 14.4 ,Multiplier.Tera , Multiplier.Hour);

			Trace.WriteLine("# Initializing Bandwidth b2 " );
			Bandwidth b2 = new Bandwidth(2000, Multiplier.Mega , Multiplier.Second);
			b2.Print();
			VerifyResults(b2, 2000000000, 2000 ,Multiplier.Mega , Multiplier.Second);

			Trace.WriteLine("# Adding b1 and b2 and b3 Multiplier=Giga "  );
			Bandwidth b3 = b + b2;
			b3.Data.Multiplier = Multiplier.Giga;
			b3.Print();
			// 4000000000 + 2000000000 = 6000000000, which is 6 in Giga; the expected time
			// multiplier is Second even though b was last set to Hour.
			VerifyResults(b3, 6000000000, 6 ,Multiplier.Giga , Multiplier.Second);

			Trace.WriteLine("---------------------------------------");
		}

		public void TestEquals() {
			Trace.WriteLine("----------- Testing Bandwidth Equality ---------------" );
			Bandwidth b1 = new Bandwidth(20);
			b1.Print();

			Bandwidth b2 = new Bandwidth(20);
			b2.Print();

			TestEquals(b1, b2);
			
			Bandwidth b3 = new Bandwidth(10);
			TestEquals(b1, b3);
			
			Trace.WriteLine("---------------------------------------");
		}

		/// <summary>
		/// Only writes the outcome to Trace with no assertion, so b1 (20) against b3 (10) just
		/// prints that they differ.
		/// </summary>
		public void TestEquals(Bandwidth b1, Bandwidth b2) {
			if (b1.Equals(b2)) {
				Trace.WriteLine("Both are equal");
				return;
			}
			Trace.WriteLine("Both are different");
		}

		private void VerifyResults(Bandwidth b, double normalized, double val, Multiplier mulSize, Multiplier mulTime) {
			Assert.AreEqual(b.Normalized, (double) normalized);
			Assert.AreEqual(b.Value, (double) val);
			Assert.AreEqual(b.Data.Multiplier, (Multiplier) mulSize);
			Assert.AreEqual(b.Time.Multiplier, (Multiplier) mulTime);
		}

		[TearDown]
		public void CleanUp() {
			Trace.Listeners.Clear();
		}
	}
}
