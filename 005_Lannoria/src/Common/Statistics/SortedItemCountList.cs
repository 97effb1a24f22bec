/*
 * Copies an ItemCounter's key/count entries into a list of Count objects, which Sort reorders by
 * descending count. Statistics builds one, sorts it and reads index 0 as the highest frequency, so
 * Sort must run before that read.
 */
using System;
using System.Collections;

namespace Lannoria.Common.Statistics
{
	public class SortedItemCountList : System.Collections.IEnumerable
	{
		private ArrayList List = new ArrayList( );
		/// <summary>
		/// Entries are appended in the ItemCounter's enumeration order, and the cast assumes every
		/// value is a boxed int.
		/// </summary>
		public SortedItemCountList( ItemCounter itemCounter )
		{
			foreach (DictionaryEntry entry in itemCounter)
			{
				object item = entry.Key;
				int   count = (int)entry.Value;

				Add(item, count);
			}
		}
		
		/// <summary>Add an Object key and it's frequency to the List</summary>
		internal void Add( object obj, int number )
		{
			List.Add ( new Count (obj, number) );
		}

		/// <summary>Indexer into the List</summary>
		internal Count this[int index] 
		{
			get 
			{
				return (Count)List [ index ];
			}
			set
			{
				List [ index ] = value;
			}
		}

		/// <summary>Sorts the ItemCountList</summary>
		internal void Sort ( )
		{
			List.Sort ( new Comparer ( ) );
		}

		private class Comparer : IComparer
		{
			int IComparer.Compare(object x, object y) 
			{
				Count a = (Count)x;
				Count b = (Count)y;

				if ( a.Number > b.Number ) //Descending order
					return -1;

				if ( a.Number < b.Number ) //Descending order
					return 1;
				
				// Ties return 0, and ArrayList.Sort is not stable, so equal counts may come out in
				// any order.
				return 0;
			}		
		} //Comparer

		public System.Collections.IEnumerator GetEnumerator ( )
		{
			return List.GetEnumerator ( );
		}

	}
}
