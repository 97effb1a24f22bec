/*
 * Holds one entry of a compatibility matrix: a fixed yes/no flag, or a rule tree that decides
 * compatibility from the products in a query. IsCompatible uses the rule when one is assigned and
 * otherwise falls back to the flag given at construction. Print walks the rule tree recursively
 * and writes each node's operator and data to the trace.
 */
using System;

namespace Lannoria.Qualification.Matrix
{
	[Serializable]
	class Cell
	{
		bool isCompatible = false;
		private Matrix matrix = null;
		private Rule.IRule rule = null;

		internal Cell(bool isCompatible, Matrix matrix)
		{
			this.isCompatible = isCompatible;
			this.matrix = matrix;
		}
		
		internal bool IsCompatible(Query q)
		{
			// A cell built without a rule gives the constructor's flag for every query; once Rule
			// is set, the flag is ignored.
			if(this.rule == null)
				return this.isCompatible;
			
			return this.rule.Evaluate(q);
		}

		internal Rule.IRule Rule
		{
			get {return this.rule;}
			set {this.rule = value;}
		}

        public void Print()
        {
            this.PrintRule(this.rule);
        }

        /// <summary>
        /// Dispatches on the rule's runtime class name, which must equal the matching enumRuleType
        /// name; a rule of any other class prints nothing. Expressions print A, then the operator,
        /// then B, so the output reads in infix order.
        /// </summary>
        private void PrintRule(Lannoria.Qualification.Rule.IRule rule)
        {
			if(rule == null)
            {
                System.Diagnostics.Trace.Write("Missing Rule");
                return;
            }
            else if(Definitions.enumRuleType.Expression.ToString() == rule.GetType().Name)
            {
                Lannoria.Qualification.Rule.Expression expression = (Lannoria.Qualification.Rule.Expression)rule;
				// Null children are reported here and still passed on, where the null branch
				// prints Missing Rule.
				if(expression.RuleA == null)
                {
                    System.Diagnostics.Trace.Write("Expression Rule A is null");
                }
                if(expression.RuleB == null)
                {
                    System.Diagnostics.Trace.Write("Expression Rule B is null");
                }
                this.PrintRule(expression.RuleA);
                System.Diagnostics.Trace.Write("Expression operator : ",expression.OperatorBinary.ToString());
                this.PrintRule(expression.RuleB);
            }
            else if(Definitions.enumRuleType.CompoundTerm.ToString() == rule.GetType().Name)
            {
                Lannoria.Qualification.Rule.CompoundTerm cterm = (Lannoria.Qualification.Rule.CompoundTerm)rule;
                System.Diagnostics.Trace.Write("CompoundTerm operator : ",cterm.OperatorUnary.ToString());
                if(cterm.Rule == null)
                {
                    System.Diagnostics.Trace.Write("CTerm Rule is null");
                }
                this.PrintRule(cterm.Rule);
            }
            else if(Definitions.enumRuleType.Term.ToString() == rule.GetType().Name)
            {
                Lannoria.Qualification.Rule.Term term = (Lannoria.Qualification.Rule.Term)rule;
                System.Diagnostics.Trace.Write("Term operator : ",term.OperatorUnary.ToString());
                System.Diagnostics.Trace.Write("Term Product : ",term.ProductId);
            }
            else if(Definitions.enumRuleType.Feature.ToString() == rule.GetType().Name)
			{
				Lannoria.Qualification.Rule.Feature feature = (Lannoria.Qualification.Rule.Feature)rule;
				System.Diagnostics.Trace.Write("Feature operator : ",feature.OperatorUnary.ToString());
				System.Diagnostics.Trace.Write("Feature Data : ",feature.FeatureData);
			}
        }
    }
}
