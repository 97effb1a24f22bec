/*
 * Typed string-to-Cell dictionary over DictionaryEventBase; BuilderMatrix stores each matrix's
 * cells in it under the principle and qualified key.
 */
using System;
using System.Collections;

using Lannoria.Qualification.Matrix;

namespace Lannoria.Qualification.Collection
{
	/// <summary>
	/// Summary description for CellMap.
    /// </summary>
    /// 
    [Serializable]
	internal  class CellMap:Lannoria.Collection.DictionaryEventBase
	{
		internal CellMap()
		{
		}
		
		internal Cell this[string key]
		{ 
			get 
			{
				return (Cell)this.Dictionary[key];
			}
			set
			{
				this.Dictionary[key] = value;
			}
		}

		internal void Add(string key,Cell obj)
		{
			this.Dictionary.Add(key,obj);
		}

		internal void Remove(string key)
		{
			this.Dictionary.Remove(key);
		}
		
		internal bool Contains(string key)
		{
			return Dictionary.Contains(key);
		}

		/// <summary>
		/// Walks the enumerator index steps from the first entry, so cost grows with index and
		/// positions follow enumeration order; an out-of-range index or an empty map gives null.
		/// </summary>
		public string getKey(int index)
		{
			if(this.Count > 0 && index >= 0 && index < this.Count)
			{
				int i = 0;
				IDictionaryEnumerator ide = Dictionary.GetEnumerator();
				
				ide.Reset();

				ide.MoveNext();

				while(i++ < index)
				{
					ide.MoveNext();
				}

				return (string)ide.Key;
			}
			return null;
		}
	}
}
