using System;
using System.Collections;
using Lannoria.Common.Collection;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Set.UTest
{
	/// <summary>
	/// Summary description for Set.
	/// </summary>
	class FruitSet : Set
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="comparer"></param>
		internal FruitSet(string name, IComparer comparer) : 
			base(name, comparer, false, EnumSortMode.Auto)
		{}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="f"></param>
		internal void Add(Fruit f)
		{
			// This calls List.Add directly and does not go through any checks on the base class.
			List.Add(f);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="index"></param>
		internal void Remove(int index)
		{
			try 
			{
				// The item is found by index and then removed by value, so under Fruit.Equals it
				// is the first fruit with the same name that goes.
				List.Remove(List[index]);
			}
			catch(Exception e)
			{
				// A bad index is traced as a warning and not rethrown, so the set stays unchanged.
				Trace.WriteLine(e.Message + " Value=" + index + "\n" + e.StackTrace, TraceLevel.Warning);
			}
		}
		
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			string str = String.Empty;
			foreach(Fruit f in List)
			{
				str = str + "\t\t" + f.name + "(" + f.weight + ") \n";
			}
			return str;
		}
	}
}
