using System;
using System.Collections;

namespace Lannoria.Network.Collection
{
	//implements a bag like data structure	
	[Serializable]
	public class NetworkEventSortedList: IEnumerable
	{
		/// <summary>
		/// Events stay unsorted after Add. They are put in time order lazily, by NextEvent,
		/// IndexOf, GetEnumerator or UpdateSorting.
		/// </summary>
		private ArrayList List = new ArrayList();

		private DateTime lastSorted = DateTime.Now;
		private DateTime lastModified = DateTime.Now;

		public NetworkEventSortedList()
		{
			// Sorting the empty list here does nothing. Both timestamps start out near equal, so
			// the first UpdateSorting still sorts.
			List.Sort( new DataTimeComparer( ) ); // call this instead of UpdateSorting so will have sorted List to start with
		}

		#region info
		// Assumes that all NetworkEvents are unique in Time, i.e. will always get 1 event by time

		// Returns the next event after the current Time
		internal NetworkEvent NextEvent( DateTime currentTime )
		{
			// Sorting first matters because the scan returns the first match in list order.
			UpdateSorting();

			if( List.Count <= 0 ) // the List is empty
				return null;
		
			// Returns the earliest event strictly after currentTime. For events on 1–6 Jan and a
			// current time of 3 Jan, the result is 4 Jan. An event exactly at currentTime is
			// skipped.
			foreach( NetworkEvent e in List ) 
				if( e.DateTime.Ticks > currentTime.Ticks )
					 return e;

			return null; // if we get here there will be no more events and can end the simulation

		}

		// Returns a List of what's going on at the current Time
		internal NetworkEventSortedList CurrentEvents( DateTime currentTime )
		{
			// Uses exact DateTime equality. The result list is new and starts out unsorted.
			NetworkEventSortedList currentEvents = new NetworkEventSortedList();
		
			// Scans List directly without UpdateSorting, so the order of the matches follows the
			// current list order.
			foreach( NetworkEvent e in List )
				if( e.DateTime == currentTime )
					currentEvents.Add( e );
			
			return currentEvents;
		}
		#endregion


		#region List data access methods
		// Type-Safe Methods to access List
		internal bool Contains( NetworkEvent evt )
		{
			return List.Contains( evt );
		}

		internal int IndexOf( NetworkEvent evt )
		{
			UpdateSorting();
			return List.IndexOf( evt );
		}

		// adding hardware failure can make the order erroneous
		internal void Add( NetworkEvent evt )
		{
			// Null events are ignored rather than stored.
			if( evt == null )
				return;

			List.Add( evt );
			// Marks the list dirty, so the next read re-sorts it.
			Modified();
		}
		/// <summary>
		/// Adds every event from another list. The copy goes through that list's enumerator, which
		/// sorts it first.
		/// </summary>
		internal void Add( NetworkEventSortedList l )
		{
			if( l == null )
				return;

			foreach( NetworkEvent evt in l )
				List.Add( evt );
			
			Modified();
		}

		internal void Remove( NetworkEvent evt )
		{
			List.Remove( evt );
			Modified();
		}

		internal void Clear()
		{
			List.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			UpdateSorting();
			return List.GetEnumerator();
		}
		#endregion 

		
		#region timedate updating methods
		// sorting will not be done until others operations used on the List
		// i.e. it won't be re-sorted each time an element is inserted
		internal void UpdateSorting()
		{
			// ">=" makes the list re-sort when the modify and sort times fall on the same tick.
			// Otherwise a change in that tick would go unsorted.
			if( LastModified.Ticks >=  LastSorted.Ticks ) 
			{
				if( List.Count > 0 ) List.Sort( new DataTimeComparer( ) );
				LastSorted = DateTime.Now;
			}
		}

		internal void Modified()
		{
			LastModified = DateTime.Now;
		}

		// Use IComparer because we don't know the type contained in the ArrayList
		internal class DataTimeComparer : IComparer 
		{
			/// <summary>
			/// The long difference is mapped to -1, 0 or 1 instead of being cast to int, which
			/// could lose the sign. Events with equal times compare as 0, and their relative order
			/// after the sort is not fixed.
			/// </summary>
			int IComparer.Compare( System.Object X, System.Object Y ) 
			{
				NetworkEvent evtX = (NetworkEvent) X;
				NetworkEvent evtY = (NetworkEvent) Y;
				long val = evtX.DateTime.Ticks - evtY.DateTime.Ticks;
				if ( val > 0 ) return ( 1 );
				else if ( val < 0 ) return ( -1 );
				else return ( 0 );
			}
		}

		private DateTime LastSorted  { get{ return lastSorted;  } set{ lastSorted  = value; } }
		private DateTime LastModified { get{ return lastModified; } set{ lastModified = value; } }
		#endregion

	}
}
