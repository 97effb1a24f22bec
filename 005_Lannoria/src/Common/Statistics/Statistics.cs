using System;


namespace Lannoria.Common.Statistics
{
	public class Statistics
	{
		private ItemCounter data = new ItemCounter ( );
		private int variationXPercent = 10;
		private int variationYPercent = 10;

		public Statistics()
		{
		}

		/// <summary>
		/// Returns every item that shares the highest count, so ties give more than one mode; for
		/// data 3,3,5,5,7 it returns 3 and 5.
		/// </summary>
		public Count[ ] Mode
		{
			get
			{
				// An empty data set has no mode and index 0 below would fail, so it throws
				// instead.
				if ( Data.Count <= 0 )
				{
					throw new StatisticsException ( "No data present to calculate" );
				}
				
				SortedItemCountList sortedData = new SortedItemCountList ( Data );
				sortedData.Sort ();

				System.Collections.ArrayList coll = new System.Collections.ArrayList ( );
				// Valid only because the list was sorted descending just above.
				Count maxFrequency = sortedData [ 0 ];

				foreach ( Count count in sortedData )
				{
					if ( maxFrequency.Number == count.Number )
					{
						coll.Add ( count );
					}
				}
				
				Count [ ] count_list = new Count [ coll.Count ];
				
				int i = 0;
				foreach ( Count c in coll )
				{
					count_list [ i++ ] = c;
				}

				return count_list;
			}
		}

		/// <summary>
		/// determines whether d is an acceptable value in the data
		/// set. This works by determining whether d lies within variation
		/// percent of the data that is considered as valid.
		/// </summary>
		public bool Acceptable ( double d )
		{
			// Mode throws StatisticsException on empty data, so this does too.
			Count [] count_a = Mode;
			foreach ( Count count in count_a )
			{
				// The cast requires items stored as boxed doubles; an int or other boxed type
				// throws InvalidCastException.
				double val = (double) count.Object;
				// With the default 10 percent and a mode of 200, delta is 20, so only d strictly
				// between 180 and 220 is accepted.
				double delta = VariationXPercent * ( val/100.0 ) ;
				// Bounds are exclusive, and for a mode of 0 or below the range is empty or
				// inverted, so nothing matches.
				if ( val - delta < d && d < val + delta )
					return true;
			}
			return false;
		}

		/// <summary>The data to be analyzed </summary>
		public ItemCounter Data
		{
			get
			{
				return data;
			}
		}

		/// <summary>
		/// Returns an array sorted according to frequency of occurrence of an 
		/// item in the data.
		/// </summary>
		public SortedItemCountList Distribution
		{
			get
			{
				// A new sorted list is built on every read, so repeated reads repeat the sort.
				SortedItemCountList sortedItemCountList = new SortedItemCountList ( Data );
				sortedItemCountList.Sort ( );
				return sortedItemCountList;
			}
		}

		/// <summary>
		/// As a percentage of the data what is it's variation along the x axis
		/// </summary>
		public int VariationXPercent 
		{
			get
			{
				return variationXPercent;
			}
			set
			{
				variationXPercent = value;
			}
		}

		//What is the variation along y axis
		public int VariationYPercent 
		{
			get
			{
				return variationYPercent;
			}
			set
			{
				variationYPercent = value;
			}
		}
	}
}
