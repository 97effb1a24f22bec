/*
 * Keeps rules in the inherited List, exposing typed add, membership test, removal and read by
 * position.
 */
using System;

namespace Lannoria.Qualification.Collection
{
	internal class RuleCollection : Lannoria.Collection.CollectionEventBase
	{	
		internal Rule.IRule this[int index]
		{
			// Elements come back untyped from the list, so each one is cast to a rule here.
			get{return (Rule.IRule)base.List[index];}
		}
		internal void Add(Rule.IRule obj)
		{
			base.List.Add(obj);
		}
		internal bool Contains(Rule.IRule obj)
		{
			return base.List.Contains(obj);
		}
		internal void Remove(Rule.IRule obj)
		{
			base.List.Remove(obj);
		}			
	}
}
