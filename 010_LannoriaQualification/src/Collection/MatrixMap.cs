/*
 * Dictionary of matrices keyed by the Matrix objects themselves, so lookups go by the key's own
 * equality. BuilderQualification adds each matrix as its own key.
 */
using System;

using Lannoria.Qualification.Matrix;
using Lannoria.Diagnostics;

namespace Lannoria.Qualification.Collection
{
	/// <summary>
	/// Summary description for MatrixMap.
	/// </summary>
	/// 
	[Serializable]
	internal class MatrixMap:Lannoria.Collection.DictionaryEventBase
	{
		internal MatrixMap()
		{
		}
		
		internal Lannoria.Qualification.Matrix.Matrix this[Lannoria.Qualification.Matrix.Matrix key]
		{ 
			get 
			{
				return (Lannoria.Qualification.Matrix.Matrix)this.Dictionary[key];
			}
			set
			{ 
				this.Dictionary[key] = value;
			}
		}

		internal void Add(Lannoria.Qualification.Matrix.Matrix key,Matrix.Matrix obj)
		{
			this.Dictionary.Add(key,obj);
		}

		/// <summary>
		/// The new modifier hides an inherited Remove with this typed one.
		/// </summary>
		internal new void Remove(Lannoria.Qualification.Matrix.Matrix key)
		{
			this.Dictionary.Remove(key);
		}
		internal bool Contains(Lannoria.Qualification.Matrix.Matrix key)
		{
			return Dictionary.Contains(key);
		}

		/// <summary>
		/// Traces the matrix count, then the principle and qualified counts of each matrix, taken
		/// from the dictionary's values.
		/// </summary>
		public void Print()
		{
			Trace.Write("Number of matrices : " + this.Count.ToString());

			foreach (Lannoria.Qualification.Matrix.Matrix entry in Dictionary.Values)
			{
				Trace.Write("Principle Count : " + entry.PrincipleMap.Count.ToString());
				Trace.Write("Qualified Count : " + entry.QualifiedMap.Count.ToString());
			}
		}

	}
}
