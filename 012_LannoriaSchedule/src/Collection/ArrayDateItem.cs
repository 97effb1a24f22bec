/*
 * Stores DateItem values in the inherited List and gives typed add, lookup, removal and indexed
 * reads.
 */
namespace Lannoria.Schedule.Collection
{
	using System;
	using Lannoria.Collection;

	[Serializable]
	public class ArrayDateItem : CollectionEventBase
	{
		public DateItem this [int index] 
		{
			get
			{
				// The cast assumes the entry at index is a DateItem.
				return (DateItem) this.List[index];
			}
		}
		
		public void Add(DateItem dateItem)
		{
			this.List.Add(dateItem);
		}

		public bool Contains(DateItem dateItem)
		{
			return this.List.Contains(dateItem);
		}

		public void Remove(DateItem dateItem)
		{
			this.List.Remove(dateItem);
		}
	}
}
