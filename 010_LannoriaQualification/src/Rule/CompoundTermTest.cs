/*
 * Checks that CompoundTerm applies its own NOT on top of the inner term's result, across all four
 * combinations of inner and outer operator.
 */
using NUnit.Framework;

using Lannoria.Common.Configuration;

using Lannoria.Product.Definition;
using Lannoria.Product.Definition.OperatingSystem;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Query;

namespace Lannoria.Qualification.Rule
{
	[TestFixture]
	public class CompoundTermTest
	{
		public CompoundTermTest()
		{
		}

		[Test]
		public void EvaluateT()
		{
			CompoundTerm compoundTerm = new CompoundTerm();
			Query query = new Query();
			bool evaluated = false;

			OS os = new OS();
			os.ProductType = new ProductType();
			os.ProductType.Name = "OS_WinServer_2003_32";
			query.Add(os);

			Term term = new Term(OperatorUnary.NONE,os.ProductType.Name);
			compoundTerm.Rule = term;
			compoundTerm.OperatorUnary = OperatorUnary.NOT;

			// TEST ONE score : false
			evaluated = compoundTerm.Evaluate(query);
			// The inner term finds the OS in the query and yields true; the outer NOT turns that
			// into false.
			Assertion.AssertEquals("Compound Term evaluation failed", false, evaluated);

			// TEST TWO score : true
			compoundTerm.OperatorUnary = OperatorUnary.NONE;
			evaluated = compoundTerm.Evaluate(query);
			Assertion.AssertEquals("Compound Term evaluation failed", true, evaluated);

			// TEST THREE score : true
			term.OperatorUnary = OperatorUnary.NOT;
			compoundTerm.OperatorUnary = OperatorUnary.NOT;
			evaluated = compoundTerm.Evaluate(query);
			// The inner NOT gives false because the OS is present, and the outer NOT flips it back
			// to true.
			Assertion.AssertEquals("Compound Term evaluation failed", true, evaluated);

			// TEST FOUR score : false
			compoundTerm.OperatorUnary = OperatorUnary.NONE;
			evaluated = compoundTerm.Evaluate(query);
			// With only the inner NOT left, its false passes through unchanged.
			Assertion.AssertEquals("Compound Term evaluation failed", false, evaluated);
		}
	}
}
