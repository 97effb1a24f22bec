using System;

namespace Lannoria.Qualification.Rule
{
	/// <summary>
	/// Applies an optional NOT to one wrapped rule; the wrapped rule must be set before Evaluate or
	/// Copy, or they throw.
	/// </summary>
	[Serializable]
	class CompoundTerm : IRule
	{
		private IRule rule = null;
		private OperatorUnary operatorUnary;

		internal CompoundTerm(IRule rule)
		{
			this.rule = rule;
		}

		internal CompoundTerm()
		{
		}

		#region Accessors
		/// <summary>
		/// Accessor for Rule.  A rule is another term evaluator.  It is recursive in design.
		/// </summary>
		internal IRule Rule
		{
			set{rule = value;}
			get{return rule;}
		}

		/// <summary>
		/// Accessor for OperatorUnary.  OperatorUnary is used if a NOT is applied on the the whole Rule/Term value.
		/// </summary>
		internal OperatorUnary OperatorUnary
		{
			set{operatorUnary = value;}
			get{return operatorUnary;}
		}
		#endregion

		#region constructors
		internal CompoundTerm (OperatorUnary operatorUnary, IRule rule)
		{
			this.rule = rule;
			this.operatorUnary = operatorUnary;
		}
		#endregion
		
		/// <summary>
		/// Operation to recursively evaluate the a rule.  It is deftly by no means efficent.
		/// </summary>
		/// <param name="q">to evaluate against.  Query has looks up capability of whatever query value it is searching for.</param>
		public bool Evaluate(Query q)
		{
			if(operatorUnary == OperatorUnary.NOT)
			{
				return(!rule.Evaluate(q));
			}
			else
			{
				return(rule.Evaluate(q));
			}
		}

		/// <summary>
		/// Deep copy; throws if the wrapped rule is null.
		/// </summary>
		public IRule Copy()
		{
			CompoundTerm compoundTerm = new CompoundTerm();
			compoundTerm.operatorUnary = this.operatorUnary;
			compoundTerm.rule = this.rule.Copy();
			return(compoundTerm);
		}
	}
}
