/*
 * Qualified entries of a matrix keyed by their ID string, readable by key or by position.
 */
using System;
using System.Collections;

namespace Lannoria.Qualification.Collection
{
	/// <summary>
	/// Summary description for QualifiedMap.
	/// </summary>
	[Serializable]
	internal class QualifiedMap:Lannoria.Collection.DictionaryEventBase
	{
		internal QualifiedMap()
		{
		}

		internal Lannoria.Qualification.Matrix.Qualified this[string key]
		{
			get {return (Lannoria.Qualification.Matrix.Qualified)this.Dictionary[key];}
			set{this.Dictionary[key] = value;}		
		}

		/// <summary>
		/// Positional read: the enumerator starts on the first entry and moves once per step up to
		/// index, so index 3 takes three extra moves. Any index outside 0 to Count-1, or an empty
		/// map, returns null.
		/// </summary>
		internal Lannoria.Qualification.Matrix.Qualified this[int index]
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
					
					return (Lannoria.Qualification.Matrix.Qualified)ide.Value;
				}
				return null;

			}
			
		}
		
		internal void Add(string key,Lannoria.Qualification.Matrix.Qualified obj)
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
