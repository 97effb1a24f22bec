/*
 * Principles of a matrix keyed by their ID string, with a second indexer that reads by position.
 */
using System;
using System.Collections;

namespace Lannoria.Qualification.Collection
{
	/// <summary>
	/// Summary description for PrincipleMap.
	/// </summary>
	[Serializable]
	internal class PrincipleMap:Lannoria.Collection.DictionaryEventBase
	{
		internal PrincipleMap()
		{
		}
		
		internal Lannoria.Qualification.Matrix.Principle this[string key]
		{ 
			get {return (Lannoria.Qualification.Matrix.Principle)this.Dictionary[key];}
			set{this.Dictionary[key] = value;}
		}
		
		/// <summary>
		/// Reads by position by walking the enumerator from the first entry: index 0 needs no extra
		/// step and index n takes n more. An out-of-range index or an empty map gives null rather
		/// than throwing.
		/// </summary>
		internal Lannoria.Qualification.Matrix.Principle this[int index]
		{ 
			get 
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

					return (Lannoria.Qualification.Matrix.Principle)ide.Value;
				}
				return null;

			}
			
		}
		
		internal void Add(string key,Lannoria.Qualification.Matrix.Principle obj)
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
	}
}
