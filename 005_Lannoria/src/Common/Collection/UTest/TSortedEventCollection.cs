/*
 * NUnit fixture that fills the apple list and traces it in sorted order, with one list shared
 * across tests.
 */
using System;
using NUnit.Framework;
using System.Xml.Serialization;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Collection.UTest
{
	[TestFixture]
	public class TSortedEventCollection
	{
		/// <summary>
		/// Created once per fixture instance, so Setup and TearDown clear it to keep tests apart.
		/// </summary>
		SortedEventAppleList lst = new SortedEventAppleList();

		[SetUp] public void Setup()
		{
			Trace.Listeners.Add(new TextWriterTraceListener(System.Console.Out));
			lst.Clear();
		}

		public void Test()
		{
			Trace.WriteLine("-----------------------------", TraceLevel.Verbose);
			lst.Add(new Apple("red",5));
			lst.Add(new Apple("green",1));
			lst.Add(new Apple("mixed",4));
			lst.Add(new Apple("orange",6));
			lst.Add(new Apple("cooler",20));
			lst.Add(new Apple("fuji",14));
			lst.Add(new Apple("macintosh",12));

			Trace.WriteLine("-----------------------------", TraceLevel.Verbose);
			Trace.WriteLine("Total = " + lst.Count);
			Trace.WriteLine("-----------------------------", TraceLevel.Verbose);
			// Enumerating in Auto mode sorts first, so this prints weights 1, 4, 5, 6, 12, 14, 20:
			// green, mixed, red, orange, macintosh, fuji, cooler.
			foreach(Apple a in lst)
			{
				Trace.WriteLine("Apple = " + a.ToString(), TraceLevel.Verbose);
			}
			Trace.WriteLine("-----------------------------", TraceLevel.Verbose);
		}

		[TearDown] public void CleanUp()
		{
			Trace.Listeners.Clear();
			lst.Clear();
		}
	}
}
