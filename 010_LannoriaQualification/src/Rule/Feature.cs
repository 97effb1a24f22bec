/*
 * A rule node that carries feature data and a unary operator. Evaluate returns true for every
 * query, so the operator and the data play no part in the answer. Copy passes the same matrix
 * reference to the new node and copies the operator and the data.
 */
using Lannoria.Qualification.Matrix;

namespace Lannoria.Qualification.Rule
{
	class Feature : IRule
	{
		private OperatorUnary operatorUnary;
		private Matrix.Matrix matrix = null;
		public string FeatureData = null;

		internal Feature(Matrix.Matrix matrix)
		{
			this.matrix = matrix;
		}

		#region accessors
		internal OperatorUnary OperatorUnary
		{
			get{return(this.operatorUnary);}
			set{this.operatorUnary = value;}
		}
		#endregion

		public bool Evaluate(Query q)
		{
			return(true);
		}

		public IRule Copy()
		{
			Feature feature = new Feature(this.matrix);
			feature.operatorUnary = this.operatorUnary;
			feature.FeatureData = this.FeatureData;
			return(feature);
		}
	}
}
