/*
 * Compares two Fruit objects by name alone, returning 0 for equal names and 1 otherwise; weight
 * plays no part, and arguments that are not Fruit fail the cast.
 */
using System.Collections;
using Lannoria.Common.Set.UTest;

namespace Lannoria.Common.Set.UTest
{
	/// <summary>
	/// 
	/// </summary>
	internal class FruitWeightComparer : IComparer
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="X"></param>
		/// <param name="Y"></param>
		/// <returns></returns>
		public int Compare(object X, object Y)
		{
			Fruit fruit1 = (Fruit) X;
			Fruit fruit2 = (Fruit) Y;

			if(!fruit1.name.Equals(fruit2.name))
				return 1;
			else
				return 0;
		}
	}
}
