/*
 * Qualifications keyed by name; BuilderManager adds one per qualification group element name and
 * reuses it when that name repeats.
 */
using System;

namespace Lannoria.Qualification.Collection
{
	/// <summary>
	/// Summary description for QualificationMap.
	/// </summary>
	public class QualificationMap:Lannoria.Collection.DictionaryEventBase
	{
		public QualificationMap()
		{
		}

		internal Qualification this[string name]
		{ 
			get
			{
				// A missing name gives null through the Contains check rather than by reading the
				// dictionary.
				if(Contains(name))
				{
					return (Qualification) this.Dictionary[name];
				}
				return null;
			}
			set{this.Dictionary[name] = value;}
		}
		internal void Add(string name, Qualification qualification)
		{
			this.Dictionary.Add(name,qualification);
		}

		internal void Remove(string name)
		{
			this.Dictionary.Remove(name);
		}

		internal bool Contains(string name)
		{
			return this.Dictionary.Contains(name);
		}
	}
}
