/*
 * Sorted, named collection that can classify its relation to another set as Equal, Sub, Super,
 * Overlapping, Disjoint or Empty. _CompareTo_ checks whether one set's items are members of
 * another. CompareTo runs it in both directions and combines the two answers, throwing
 * SetException for combinations it does not cover.
 */
using System.Collections;
using Lannoria.Common.Collection;

namespace Lannoria.Common.Set
{
	/// <summary>
	/// 	
	/// </summary>
	public class Set : SortedCollectionEventBase
	{
		/// <summary>
		/// 
		/// </summary>
		private string name = null;
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="comparer"></param>
		/// <param name="unique"></param>
		/// <param name="mode"></param>
		public Set(string name, IComparer comparer, bool unique, EnumSortMode mode) : 
			base(comparer, unique, mode)
		{
			this.name = name;
		}
		
		
		/// <summary>
		/// 
		/// </summary>
		/// <param name="S"></param>
		/// <returns></returns>
		public EnumSetType CompareTo(Set S)
		{		
			// First pass looks up every item of S in this set; an empty S or no shared items
			// settles the answer here.
			EnumSetType state1 = _CompareTo_(S);			
			if(state1 == EnumSetType.Disjoint || state1 == EnumSetType.Empty)
			{
				return state1;
			}

			// Second pass checks this set's items against S; a subset result here means this set
			// lies inside S.
			EnumSetType state2 = S._CompareTo_(this);

			if(state1 == EnumSetType._subset_possibility_ && state2 == EnumSetType._subset_possibility_)
			{
				return EnumSetType.Equal;
			}
			
			if(state1 == EnumSetType.Overlapping && state2 == EnumSetType.Overlapping)
			{
				return EnumSetType.Overlapping;
			}

			// All of S is here but not all of this set is in S, so S is a proper subset; the
			// result describes S relative to this set.
			if(state1 == EnumSetType._subset_possibility_ && state2 == EnumSetType.Overlapping)
			{
				return EnumSetType.Sub;
			}

			if(state1 == EnumSetType.Overlapping && state2 == EnumSetType._subset_possibility_)
			{
				return EnumSetType.Super;
			}
						
			throw new SetException("Unable to determine state. Unexpected situation");
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="S"></param>
		/// <returns></returns>
		private EnumSetType _CompareTo_(Set S)
		{			
			bool found = false;
			bool notamember =false;

			foreach(object key in S)
			{
				if(List.Exist(key))
				{
					found = true; continue;
				}
				
				notamember = true;
			}	

			if(found && !notamember)
			{			
				return  EnumSetType._subset_possibility_;
			}
			
			if(!found)
			{
				if(notamember)
				{
					return  EnumSetType.Disjoint;
				}
			}

			if(found)
			{
				if(notamember)
				{
					return  EnumSetType.Overlapping;
				}
			}	

			if(!found && !notamember)
			{
				return EnumSetType.Empty;
			}

			throw new SetException("Unable to determine state. Unexpected situation");
		}
			
		public string Name
		{
			set
			{
				name = value;
			}
			get
			{
				return name;
			}
		}
	}
}
