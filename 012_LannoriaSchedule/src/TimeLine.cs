/*
 * Keeps InvocationItem entries for its owning Schedule in insertion order and answers two lookups:
 * the first entry after a time, and every entry at exactly a time.
 */
using System;
using System.Collections;

namespace Lannoria.Schedule
{
	[System.Serializable]
	public class TimeLine : CollectionBase
	{
		private Schedule schedule;
	
		internal TimeLine(Schedule schedule) {this.schedule = schedule;}

		public Schedule Schedule {get {return schedule;}}
		
		internal void Add (InvocationItem invk) { List.Add(invk); }

		internal void Add (DateTime value, object info) { List.Add(new InvocationItem(value, info)); }

		internal void Remove (InvocationItem invk) { List.Remove(invk); }

		internal void Clear () { List.Clear(); }

		internal virtual InvocationItem this [int index] 
		{
			get {return (InvocationItem) List[index];}
			set {List[index] = value;}
		}

		public InvocationItem NextEvent(DateTime currentTime)
		{
			// Returns the first entry, in insertion order, that is strictly later than
			// currentTime. It is the earliest such entry only if the entries were added sorted.
			// Throws when no entry qualifies.
			foreach (InvocationItem invk in this.List)
			{
				if (invk.DateTime.Ticks > currentTime.Ticks)
				{
					return invk;
				}
			}
			throw new ArgumentException("No next event greater than currentTime " + currentTime + " (parameter) exists in collection.");
		}

		public InvocationItem[] this[DateTime currentTime]
		{
			get
			{
				// Ticks must match exactly, and no match gives an empty array.
				InvocationList events = new InvocationList();
				foreach (InvocationItem invk in this.List)
				{
					if (invk.DateTime.Ticks == currentTime.Ticks)
					{
						events.Add(invk);
					}
				}
				return events.ToArray();
			}
		}

		public bool Contains(InvocationItem invk) {return List.Contains(invk);}
	}
}
