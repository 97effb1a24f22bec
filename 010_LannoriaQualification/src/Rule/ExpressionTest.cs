/*
 * Checks Expression with two presence terms over a query that holds one operating system and no
 * tape drive, first under AND and then under OR.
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
	public class ExpressionTest
	{
		public ExpressionTest()
		{
		}

		[Test]
		public void EvaluateT()
		{
			// Built empty, so both children and the operator are set through properties before
			// evaluation.
			Expression expression = new Expression();
			Query query = new Query();
			bool evaluated = false;

			OS os = new OS();
			os.ProductType = new ProductType();
			os.ProductType.Name = "OS_WinServer_2003_32";
			query.Add(os);

			Term termA = new Term(OperatorUnary.NONE,os.ProductType.Name);
			expression.RuleA = termA;
			Term termB = new Term(OperatorUnary.NONE,"TapeDrive_AIT100_200External");
			expression.RuleB = termB;
			expression.OperatorBinary = OperatorBinary.AND;

			// TEST ONE score : false
			evaluated = expression.Evaluate(query);
			// The OS term is true and the tape drive term is false, so AND yields false.
			Assertion.AssertEquals("Expression evaluation failed", false, evaluated);

			// TEST TWO score : true
			expression.OperatorBinary = OperatorBinary.OR;
			evaluated = expression.Evaluate(query);
			// Under OR, the true OS term alone is enough.
			Assertion.AssertEquals("Expression evaluation failed", true, evaluated);
		}
	}
}
