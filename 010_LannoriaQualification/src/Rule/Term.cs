/*
 * A leaf rule that is true when the query holds the product with the given id, or, under NOT, when
 * it does not. Copy returns a new term with the same id and operator.
 */
using Lannoria.Product.Manager;
using System;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Qualification.Rule
{
	[Serializable]
	class Term : IRule
	{
		// used to lazy load the product from the device manager on the fly.
		private string productId = null;
		private OperatorUnary operatorUnary;

		internal Term(string productId)
		{
			this.productId = productId;
		}

		internal Term()
		{
		}
		
		#region accessors
		internal string ProductId
		{
			get{return(productId);}
			set{this.productId = value;}
		}

		internal OperatorUnary OperatorUnary
		{
			get{return(this.operatorUnary);}
			set{this.operatorUnary = value;}
		}
		#endregion

		internal Term (OperatorUnary operatorUnary, string productId)
		{
			this.productId = productId;
			this.operatorUnary = operatorUnary;
		}

		/// <summary>
		/// Presence is decided by Query.Exist on the id string; any operator other than NOT tests
		/// presence.
		/// </summary>
		public bool Evaluate(Query q)
		{
			if(operatorUnary == OperatorUnary.NOT)
			{
				return(!q.Exist(productId));
			}
			else
			{
				return(q.Exist(productId));
			}
		}

		public IRule Copy()
		{
			Term term = new Term();
			term.operatorUnary = this.operatorUnary;
			term.productId = this.productId;
			return(term);
		}
	}
}
