/*
 * Checks Cell.IsCompatible against a query holding one operating system named
 * OS_WinServer_2003_32.
 */
using System;
using NUnit.Framework;

using Lannoria.Diagnostics;
using Lannoria.Qualification.Matrix;
using Lannoria.Product.Definition;
using Lannoria.Qualification.Rule;

using OperatingSystem = Lannoria.Product.Definition.OperatingSystem.OS;

namespace Lannoria.Qualification.Matrix
{
	/// <summary>
	/// Tests for Cell.
	/// </summary>
	/// 

	[TestFixture]
	public class CellTest
	{
		public CellTest()
		{
		}

		[Test]
		public void IsCompatibleT()
		{
			Query query = new Query();
			bool result = false;
						
			Matrix matrix = new Matrix();

			// The OS carries only a named product type; the second check's Term uses that same
			// name.
			OperatingSystem OSWinServer2003_32 = new OperatingSystem();
			OSWinServer2003_32.ProductType = new ProductType();
			OSWinServer2003_32.ProductType.Name = "OS_WinServer_2003_32";
									
			query.Add(OSWinServer2003_32);

			// A cell constructed with true and no rule is expected to be compatible.
			Cell cell = new Cell(true, matrix);

			result = cell.IsCompatible(query);

			Assertion.AssertEquals("Cell compatibility test failed", true, result);
			
			// A cell constructed with false is still expected to be compatible once its rule is a
			// plain Term naming the queried product.
			cell = new Cell(false, matrix);
			Term term = new Term(OperatorUnary.NONE, "OS_WinServer_2003_32");
			cell.Rule   = term;
			result = cell.IsCompatible(query);
			Assertion.AssertEquals("Cell compatibility test failed", true, result);

			
		}
	}
}
