using System;

using Lannoria.Collection;
using Lannoria.Engine.Analyzer;

namespace Lannoria.Engine.Collection
{
	/// <summary>
	/// Array of analyzers
	/// </summary>
	public class AnalyzerArray : CollectionEventBase
	{
		#region Methods

		/// <summary>
		/// To Add an analyzer to the array.
		/// </summary>
		/// <param name="analyzer">Analyzer to add</param>
		public void Add(IAnalyzer analyzer)
		{
            List.Add(analyzer);
		}

		/// <summary>
		/// To Remove an analyzer from the array.
		/// </summary>
		/// <param name="analyzer">Analyzer to remove</param>
		public void Remove(IAnalyzer analyzer)
		{
            // Removes the first matching instance, as the base list compares with Equals.
            List.Remove(analyzer);
		}

		/// <summary>
		/// To Clear the array.
		/// </summary>
		public void Clear()
		{
			List.Clear();
		}

		/// <summary>
		/// To access the analyzer at the specified index in the array.
		/// </summary>
		public IAnalyzer this[int index]
		{
            get { return (IAnalyzer)List[index]; }
            set { List[index] = value; }
		}

		/// <summary>
		/// To check whether the analyzer is present in the list.
		/// </summary>
		/// <param name="analyzer">Analyzer whose presence to be checked</param>
		/// <returns>true if exists, otherwise false</returns>
		public bool Contains(IAnalyzer analyzer)
		{
            return base.List.Contains(analyzer);
		}

		#endregion
	}
}
