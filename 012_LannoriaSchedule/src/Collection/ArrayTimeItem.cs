/*
 * Keeps TimeItem values in the inherited List, with typed add, lookup, removal and read-only
 * indexed access.
 */
namespace Lannoria.Schedule.Collection
{
	using System;
	using Lannoria.Collection;

	[Serializable]
	public class ArrayTimeItem : CollectionEventBase
	{
		public TimeItem this [int index] 
		{
			get
			{
				// The cast expects the entry at index to be a TimeItem.
				return (TimeItem) this.List[index];
			}
		}
		
		public void Add(TimeItem timeItem)
		{
			this.List.Add(timeItem);
		}

		public bool Contains(TimeItem timeItem)
		{
			return this.List.Contains(timeItem);
		}

		public void Remove(TimeItem timeItem)
		{
			this.List.Remove(timeItem);
		}
	}
}
