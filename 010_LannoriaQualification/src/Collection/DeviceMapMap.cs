/*
 * Typed string-to-DeviceMap dictionary over DictionaryEventBase, with add, remove, lookup and a
 * positional key read.
 */
using System;
using System.Collections;
using Lannoria.Product.Collection;

namespace Lannoria.Qualification.Collection
{
	/// <summary>
	/// Summary description for DeviceMapMap.
	/// </summary>
	internal class DeviceMapMap:Lannoria.Collection.DictionaryEventBase
	{
		internal DeviceMapMap()
		{
		}
		
		internal DeviceMap this[string key]
		{ 
			get 
			{
				return (DeviceMap)this.Dictionary[key];
			}
			set
			{
				this.Dictionary[key] = value;
			}
		}

		internal void Add(string key,DeviceMap deviceMap)
		{
			this.Dictionary.Add(key,deviceMap);		}

		internal void Remove(string key)
		{
			this.Dictionary.Remove(key);
		}
		
		internal bool Contains(string key)
		{
			return Dictionary.Contains(key);
		}

		/// <summary>
		/// Steps the enumerator index times past the first entry, so index 2 takes two more
		/// MoveNext calls. Indexes outside 0 to Count-1, or an empty map, give null.
		/// </summary>
		public string GetKey(int index)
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
