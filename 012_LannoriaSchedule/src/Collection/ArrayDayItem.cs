/*
 * Stores DayItem values in the inherited List, with typed add, lookup, removal and indexed reads.
 */
namespace Lannoria.Schedule.Collection
{
	using System;
	using Lannoria.Collection;

	[Serializable]
	public class ArrayDayItem : CollectionEventBase
	{
		public DayItem this [int index] 
		{
			get
			{
				// Read-only; the cast assumes each stored entry is a DayItem.
				return (DayItem) this.List[index];
			}
		}
		
		public void Add(DayItem dayItem)
		{
			this.List.Add(dayItem);
		}

		public bool Contains(DayItem dayItem)
		{
			return this.List.Contains(dayItem);
		}

		public void Remove(DayItem dayItem)
		{
			this.List.Remove(dayItem);
		}
	}
}
