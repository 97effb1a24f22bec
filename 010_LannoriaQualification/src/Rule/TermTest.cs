/*
 * Checks Term against a query that holds one operating system. It tries NOT and no operator, both
 * for that present product and for an absent tape drive, and also tests a term built from an id
 * alone.
 */
using NUnit.Framework;

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Query;

namespace Lannoria.Qualification.Rule
{
	[TestFixture]
	public class TermTest
	{
		public TermTest()
		{
		}

		[Test]
		public void EvaluateT()
		{
			Term term = new Term();
			Query query = new Query();
			bool evaluated = false;

			OS os = new OS();
			os.ProductType = new ProductType();
			os.ProductType.Name = "OS_WinServer_2003_32";
			query.Add(os);

			// TEST ONE score : false
			term.OperatorUnary = OperatorUnary.NOT;
			term.ProductId = "OS_WinServer_2003_32";
			evaluated = term.Evaluate(query);
			// The OS is present, so NOT gives false.
			Assertion.AssertEquals("Term evaluation failed", false, evaluated);

			// TEST TWO score : true
			term.OperatorUnary = OperatorUnary.NONE;
			term.ProductId = "OS_WinServer_2003_32";
			evaluated = term.Evaluate(query);
			Assertion.AssertEquals("Term evaluation failed", true, evaluated);

			// TEST THREE score : true
			term.OperatorUnary = OperatorUnary.NOT;
			term.ProductId = "TapeDrive_AIT100_200External";
			evaluated = term.Evaluate(query);
			// The tape drive is absent, so NOT gives true.
			Assertion.AssertEquals("Term evaluation failed", true, evaluated);

			// TEST FOUR score : false
			term.OperatorUnary = OperatorUnary.NONE;
			term.ProductId = "TapeDrive_AIT100_200External";
			evaluated = term.Evaluate(query);
			Assertion.AssertEquals("Term evaluation failed", false, evaluated);

			// TEST FIVE score : true. A term built without an operator tests presence.
			evaluated = new Term("OS_WinServer_2003_32").Evaluate(query);
			// The id-only constructor leaves the operator at its default, and the test expects
			// that default to test presence, which gives true for the present OS.
			Assertion.AssertEquals("Term evaluation failed", true, evaluated);
		}
	}
}
