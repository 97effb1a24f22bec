namespace Lannoria.Common.Set
{
	/// <summary>
	/// Enumeration describing the type of sets, in terms of 
	/// quantitative measurement. There are seperate types 
	/// defined for quantitative and qualitative comparisons 
	/// of sets, and the determination of type of a set itself.
	/// </summary>
	public enum EnumSetType
	{
		/** Indicates that the given set
			 *	is disjoint with the given set. This implies intersection
			 *	is null.
			 */ Disjoint,

			/** Indicates that the given set is overlapping the given 
			  * set, i.e. intersection is non-null */ Overlapping,

			/**
			  * In case of an empty set
			  */Empty,

			/** Indicates whether the argument set is equal in size to
			  * the given set. */ Equal,

			/** Indicates whether the argument set is subset of the given
			  * set. This implies that the intersection == the argument set */
		Sub,

		/** Indicates whether the argument set is a super set of the argument
		  * set, i.e. this implies that union of the given set and argument
		  * set == the argument set. Must one object set be a perfect subset of
		  * the other
		  * */

		Super,
		/**
	 * The concept of possibly a subset where one set has
	 * optional elements and the other set is a discrete equal set
	 * but is contained in the optional elements. this type provides
	 * such a representation.
	 */                     
		_subset_possibility_
	}
}
