/*
 * Orders Apple objects by weight, with Apple as a plain name and weight pair.
 */
using System.Collections;

namespace Lannoria.Common.Collection.UTest
{
	internal class AppleWeightComparer : IComparer
	{
		public int Compare(object X, object Y)
		{
			// Non-Apple arguments throw InvalidCastException here.
			Apple a = (Apple) X;
			Apple b = (Apple) Y;

			// For example, weights 5 and 1 give 1, so the apple weighing 1 sorts first.
			if(a.weight > b.weight)
				return 1;
			else if(a.weight < b.weight)
				return -1;
			else
				return 0;
		}
	}

	internal class Apple
	{	
		internal string name;
		internal int weight;

		internal Apple(string name, int weight)
		{
			this.name=name;
			this.weight=weight;
		}
	
		public override string ToString()
		{
			return name + " " + weight;
		}	
	}
}
