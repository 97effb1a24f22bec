/*
 * Groups results by product name. Add creates an empty ArrayResult the first time a name is seen
 * and then appends to it, so each key holds every result added under it, in insertion order.
 */
using System;

namespace Lannoria.Engine.Optimizer.Storage.Automation
{
	[Serializable]
	public class ResultArrayMappingToProductName : Lannoria.Collection.DictionaryEventBase
	{
		public ArrayResult this[string productName]
		{
			get
			{
				return this.Dictionary[productName] as ArrayResult;
			}
			set
			{
				this.Dictionary[productName] = value;
			}
		}

		public void Add(ArrayResult resultArray, string productName)
		{
			foreach(Result result in resultArray)
			{
				this.Add(result, productName);
			}
		}

		public void Add(Result result, string productName)
		{
			if(!this.Contains(productName))
			{
				this.Dictionary.Add(productName, new ArrayResult());
			}

			this[productName].Add(result);
		}

		public bool Contains(string productName)
		{
			return this.Dictionary.Contains(productName);
		}
	}
}
