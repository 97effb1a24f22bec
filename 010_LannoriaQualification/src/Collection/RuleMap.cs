/*
 * Typed string-to-IRule dictionary over DictionaryEventBase, offering an indexer, Add, Remove and
 * Contains.
 */
using System;

using Lannoria.Qualification.Rule;

namespace Lannoria.Qualification.Collection
{
	/// <summary>
	/// Summary description for RuleMap.
	/// </summary>
	internal class RuleMap:Lannoria.Collection.DictionaryEventBase
	{
		internal RuleMap()
		{
		}

		internal Lannoria.Qualification.Rule.IRule this[string key]
		{ 
			get { return (Lannoria.Qualification.Rule.IRule)this.Dictionary[key];}
			// The setter inserts or replaces, while Add is meant for a key not yet present.
			set {this.Dictionary[key] = value;}
		}

		internal void Add(string key,Lannoria.Qualification.Rule.IRule obj)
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
