/*
 * Unique, auto-sorting list of apples by weight that traces every add and removal.
 */
using System;

namespace Lannoria.Common.Collection.UTest
{
	internal class SortedEventAppleList : SortedCollectionEventBase	
	{
		public SortedEventAppleList():base(new AppleWeightComparer(),true,EnumSortMode.Auto)
		{
		}
		public void Add(Apple a)
		{
			List.Add(a);
		}

		public void Remove(Apple a)
		{
			List.Remove(a);
		}

		public int IndexOf(Apple a)
		{
			return List.IndexOf(a);
		}

		/// <summary>
		/// The hook runs before the uniqueness check, so a skipped duplicate is still traced as
		/// added.
		/// </summary>
		public override void OnAdd(object obj)
		{
			Lannoria.Diagnostics.Trace.WriteLine("Added : " + obj);
		}

		public override void OnRemove(object obj)
		{
			Lannoria.Diagnostics.Trace.WriteLine("Removed : " + obj);
		}
	}
}
