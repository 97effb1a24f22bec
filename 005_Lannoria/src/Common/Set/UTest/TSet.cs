/*
 * NUnit fixture that exercises Set.CompareTo on FruitSets built from a fixed list of 15 fruits.
 * SetUp routes Trace output to the console and CleanUp clears the listeners, so results appear
 * only as traced text; TestOne asserts nothing. Each Build helper clears its set, refills it
 * through BuildAll and removes items by index to shape a reference set and one set for each
 * expected relation.
 */
using System;
using NUnit.Framework;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Set.UTest
{
	/// <summary>
	/// 
	/// </summary>
	[TestFixture]
	public class TSet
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
			FruitSet setAll = new FruitSet("All", new FruitWeightComparer());
			FruitSet setRefPoint = new FruitSet("Reference", new FruitWeightComparer());
			FruitSet setEqual = new FruitSet("Equal", new FruitWeightComparer());
			FruitSet setEmpty = new FruitSet("Empty",  new FruitWeightComparer());
			FruitSet setOverl = new FruitSet("Overlapping", new FruitWeightComparer());
			FruitSet setSub = new FruitSet("Sub", new FruitWeightComparer());
			FruitSet setSuper = new FruitSet("Super", new FruitWeightComparer());

			Trace.WriteLine("------------- Test Set ------------------");
			BuildAll(setAll);
			BuildReferencePoint(setRefPoint);			
			BuildEqual(setEqual);			
			BuildEmpty(setEmpty);			
			BuildOverlapping(setOverl);			
			BuildSub(setSub);
			BuildSuper(setSuper);

			// set is the same object as setRefPoint; each comparison below runs from it, so a
			// result such as Sub or Super describes the other set relative to the reference.
			FruitSet set = setRefPoint;

			Trace.WriteLine("-------------------------------------------");
			Print(setAll);

			Trace.WriteLine("-------------------------------------------");
			Print(set);
			
			Trace.WriteLine("-------------------------------------------");
			Print(set);
			Print(setEqual);
			// setEqual is built by the same steps as the reference, so both hold the same fruits.
			Trace.WriteLine("Result: " + set.CompareTo(setEqual));
			
			Trace.WriteLine("-------------------------------------------");
			Print(set);
			Print(setEmpty);
			// An empty argument makes the first pass find nothing and miss nothing, which gives
			// Empty.
			Trace.WriteLine("Result: " + set.CompareTo(setEmpty));

			Trace.WriteLine("-------------------------------------------");
			Print(set);
			Print(setOverl);
			Trace.WriteLine("Result: " + set.CompareTo(setOverl));

			Trace.WriteLine("-------------------------------------------");
			Print(set);
			Print(setSub);
			Trace.WriteLine("Result: " + set.CompareTo(setSub));

			Trace.WriteLine("-------------------------------------------");
			Print(set);
			Print(setSuper);
			// setSuper holds all 15 fruits while the reference lacks 4 of them: the first pass
			// gives Overlapping, the second finds every reference fruit, so the result is Super.
			Trace.WriteLine("Result: " + set.CompareTo(setSuper));
			
			Trace.WriteLine("-------------------------------------------");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void Print(Set s)
		{
			Trace.WriteLine("Set: " + s.Name + "\n" + s.ToString());
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void BuildAll(FruitSet s)
		{
			s.Add(new Fruit("Green Apple", 3));
			s.Add(new Fruit("Red Apple", 2));
			s.Add(new Fruit("Red Green Apple", 5));
			s.Add(new Fruit("Golden Apple", 1));
			s.Add(new Fruit("Fuji Apple", 6));
			s.Add(new Fruit("Navel Orange", 8));
			s.Add(new Fruit("Red Orange", 9));
			s.Add(new Fruit("Tangerine Orange", 4));
			s.Add(new Fruit("Cantellope ", 5));
			s.Add(new Fruit("Watermellon", 8));
			s.Add(new Fruit("Pineapple", 7));
			s.Add(new Fruit("Cucumber", 9));
			s.Add(new Fruit("Chillies", 7));
			s.Add(new Fruit("Red Pepper", 5));
			s.Add(new Fruit("Bell Pepper", 3));
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void BuildReferencePoint(FruitSet s)
		{
			s.Clear();
			BuildAll(s);
			// Each Remove indexes the set as it stands after earlier removals, not the order used
			// in BuildAll; FruitSet.Remove only traces a warning when an index fails.
			s.Remove(0);
			s.Remove(1);
			s.Remove(2);
			s.Remove(3);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void BuildEqual(FruitSet s)
		{
			s.Clear();
			BuildReferencePoint(s);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void BuildEmpty(FruitSet s)
		{
			s.Clear();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void BuildOverlapping(FruitSet s)
		{
			s.Clear();
			BuildAll(s);			
			s.Remove(5);
			s.Remove(6);
			s.Remove(7);
			s.Remove(8);
			s.Remove(9);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void BuildSub(FruitSet s)
		{
			s.Clear();
			BuildAll(s);
			s.Remove(0);
			s.Remove(1);
			s.Remove(2);
			s.Remove(3);
			// These seven removals leave 8 of the 15 fruits.
			s.Remove(4);
			s.Remove(5);
			s.Remove(6);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="s"></param>
		private void BuildSuper(FruitSet s)
		{
			s.Clear();
			BuildAll(s);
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
