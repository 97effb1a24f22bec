/*
 * NUnit fixture that feeds repeated integers into an ItemCounter, wraps it in a
 * SortedItemCountList, sorts it and traces each value with its count; nothing is asserted.
 */
using System;
using NUnit.Framework;
using Lannoria.Common.Collection;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Statistics.UTest
{
	/// <summary>
	/// 
	/// </summary>
	[TestFixture]
	public class ItemCount
	{	
		/// <summary>
		/// 
		/// </summary>
		[SetUp]
		public void SetUp()
		{
			Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
		}

		/// <summary>
		/// 
		/// </summary>
		public void TestOne()
		{
			Trace.WriteLine("------------- Test Base  ------------------");
			ItemCounter set = new ItemCounter();
			// Each int is boxed, and equal boxed ints count as one dictionary key, so repeats
			// raise the stored count instead of adding new entries.
			set.Add(100); // 100 =  1
			set.Add(200); // 200 =  2
			set.Add(200);
			set.Add(600); // 600 =  3
			set.Add(600);
			set.Add(600);
			set.Add(750); // 750 =  2
			set.Add(750);			
			set.Add(400); // 400 =  8
			set.Add(400);
			set.Add(400);
			set.Add(400);
			set.Add(400);
			set.Add(400);
			set.Add(400);
			set.Add(400);

			Trace.WriteLine("-------------------------------------------");
			SortedItemCountList list = new SortedItemCountList(set);
			list.Sort();
			
			Trace.WriteLine("-------------------------------------------");
			// The foreach casts every entry to Count and reads its Object and Number.
			foreach(Count c in list)
			{
				Trace.WriteLine("Item - obj=" + c.Object.ToString() + ", count=" + c.Number);
			}

			Trace.WriteLine("-------------------------------------------");
		}
		
		/// <summary>
		/// 
		/// </summary>
		[TearDown]
		public void CleanUp()
		{
			Trace.Listeners.Clear();
		}
	}
}
