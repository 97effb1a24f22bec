/*
 * Typed list of DailySchedule objects over CollectionBase; items keep the order they were added
 * in, and indexing casts from the inherited List.
 */
using System;
using Lannoria.SolutionFeeder.Definition.Nodes.Schedules;


namespace Lannoria.SolutionFeeder.Collection
{
	/// <summary>
	/// Summary description for DailtScheduleCollection.
	/// </summary>
	public class DailyScheduleCollection : CollectionEvenBase
	{
		public DailySchedule this[int index]
		{
			get{return (DailySchedule)List[index];}	
		}

		public void Add(DailySchedule obj)
		{
			List.Add(obj);
		}

		public bool Contains(DailySchedule obj)
		{
			return List.Contains(obj);
		}


		/// <summary>
		/// Only the first equal entry is removed.
		/// </summary>
		public void Remove(DailySchedule obj)
		{
			List.Remove(obj);
		}
	}
}
