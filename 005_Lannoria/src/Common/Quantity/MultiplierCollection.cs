/*
 * Gives CollectionBase typed Add and IndexOf for Multiplier values, both passing straight through
 * to the inner List.
 */
using System;
using System.Collections;

namespace Lannoria.Common.Quantity
{
	/// <summary>
	/// Summary description for MultiplierCollection.
	/// </summary>
	public class MultiplierCollection : CollectionBase
	{
		public void Add(Multiplier value)
		{
			List.Add(value);
		}

		public int IndexOf(Multiplier value)
		{
			return List.IndexOf(value);
		}
	}
}
