using System;
using System.Collections;

namespace Lannoria.Common.Statistics
{
	/// <summary>
	/// 
	/// </summary>	
	public class Count
	{
		/// <summary>
		/// 
		/// </summary>
		private object  obj    = null;
		/// <summary>
		/// 
		/// </summary>
		private int number = 0;

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <param name="number"></param>
		internal Count(object obj, int number)
		{
			this.obj = obj;
			this.number = number;
		}

		/// <summary>
		/// 
		/// </summary>
		public object Object
		{
			get
			{
				return obj;
			}
			set
			{
				obj = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		public int Number
		{
			get
			{
				return number;
			}
			set
			{
				number = value;
			}
		}

	}

	/// <summary>
	/// 
	/// </summary>
	public class ItemCounter : DictionaryBase
	{
		/// <summary>
		/// 
		/// </summary>
		public ItemCounter()
		{
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		public void Add(object obj)
		{
			// The first time an item is added it is stored with count 1, and each repeat adds one.
			// The keys follow the item's Equals and GetHashCode.
			if (this.Dictionary.Contains(obj))
			{
				// The stored boxed int is read out, incremented and stored again, because boxed
				// values cannot be changed in place.
				int count = (int) this.Dictionary[obj];
				this.Dictionary[obj] = ++count;
				return;
			}

			this.Dictionary.Add(obj, 1); 
		} 

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		internal void Remove( object obj )
		{
			// This removes the item and its whole count, not just one occurrence.
			this.Dictionary.Remove( obj as object );
		}
		
		/// <summary>
		/// 
		/// </summary>
		internal int this[object obj]
		{
		
			get
			{		
				// An item never added makes the lookup return null, and the cast to int then
				// throws.
				return (int) this.Dictionary[obj];
			}
			
			set
			{
				this.Dictionary[obj] = value;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		internal bool Contains(object obj)
		{
			return this.Dictionary.Contains(obj);
		}
	}
}
