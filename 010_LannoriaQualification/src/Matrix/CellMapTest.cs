/*
 * Checks CellMap's Add, Remove, Contains and string indexer, each on a fresh map holding one cell
 * under the key Longhorn.
 */
using System;
using NUnit.Framework;
using Lannoria.Product.Definition;

namespace Lannoria.Qualification.Matrix
{
	/// <summary>
	/// Tests for CellMap.
	/// </summary>
	/// 
	[TestFixture]
	public class CellMapTest
	{
		
		/// <summary>
		/// One matrix is passed to the cells of all four tests.
		/// </summary>
		private Matrix matrix = new Matrix();
		public CellMapTest()
		{
		}

		[Test]
		public void AddT()
		{
			// Each test builds its own map, so no entries carry over between tests.
			Collection.CellMap cells = new Collection.CellMap();
			Cell cell = new Cell(true, matrix);


			cells.Add("Longhorn",cell);

			Assertion.AssertEquals("Add failed...contains() return false", true, cells.Contains("Longhorn")); 
		}  

		[Test]
		public void RemoveT()
		{
			Collection.CellMap cells = new Collection.CellMap();
			Cell cell = new Cell(true, matrix);

			cells.Add("Longhorn",cell);

			Assertion.AssertEquals("It should exist", true, cells.Contains("Longhorn"));
				
			cells.Remove("Longhorn");

			Assertion.AssertEquals("Remove fails... Item still exist",false,cells.Contains("Longhorn"));
		}

		[Test]
		public void ContainsT()
		{
			Collection.CellMap cells = new Collection.CellMap();
			Cell cell = new Cell(true, matrix);

			cells.Add("Longhorn",cell);

			Assertion.AssertEquals("Does not contain, previously added element",true,cells.Contains("Longhorn"));
		}

		[Test]
		public void ThisT()
		{
			Collection.CellMap cells = new Collection.CellMap();
			Cell cell = new Cell(true, matrix);

			cells.Add("Longhorn",cell);

			// Equals on the fetched cell checks that the indexer returns the very cell Add stored.
			Assertion.AssertEquals("The this[key] fails",true,cells["Longhorn"].Equals(cell));
		}
	}
}
