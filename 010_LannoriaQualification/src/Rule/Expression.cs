/*
 * A binary rule that combines two child rules with AND or OR and evaluates them against a query.
 * Copy builds a deep copy by copying each child that is set.
 */
using System;

namespace Lannoria.Qualification.Rule
{
	[Serializable]
	class Expression : IRule
	{
		private IRule ruleA = null;
		private OperatorBinary operatorBinary = OperatorBinary.AND;
		private IRule ruleB = null;

		#region accessors
		internal IRule RuleA
		{
			get{return(this.ruleA);}
			set{this.ruleA = value;}
		}

		internal OperatorBinary OperatorBinary
		{
			get{return(this.operatorBinary);}
			set{this.operatorBinary = value;}
		}

		internal IRule RuleB
		{
			get{return(this.ruleB);}
			set{this.ruleB = value;}
		}
		#endregion
		
		internal Expression (IRule ruleA, OperatorBinary operatorBinary,IRule ruleB)
		{
			this.ruleA = ruleA;
			this.operatorBinary = operatorBinary;
			this.ruleB = ruleB;
		}
		
		internal Expression(){}

		public bool Evaluate(Query q)
		{
			// If either child is missing, or the operator is neither AND nor OR, the result is
			// false. C#'s && and || stop after ruleA when its value already decides the outcome,
			// so ruleB is then not evaluated.
			if(this.ruleA != null && this.ruleB != null)
			{
				if(this.operatorBinary == OperatorBinary.AND)
				{
					return(this.ruleA.Evaluate(q) && this.ruleB.Evaluate(q));
				}
				else if(this.operatorBinary == OperatorBinary.OR)
				{
					return(this.ruleA.Evaluate(q) || this.ruleB.Evaluate(q));
				}
			}
			return(false);
		}

		public IRule Copy()
		{
			Expression expression = new Expression();
			expression.operatorBinary = this.operatorBinary;
			if(RuleA != null)
			{
				expression.RuleA = this.RuleA.Copy();
			}
			if(RuleB != null)
			{
				expression.RuleB = this.RuleB.Copy();
			}
			return(expression);
		}
	}
}
