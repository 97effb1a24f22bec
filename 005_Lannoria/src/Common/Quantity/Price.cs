using System;

namespace Lannoria.Common.Quantity
{
	/// <summary>
	/// Summary description for Price.
	/// </summary>
	[Serializable]
	public class Price : Base
	{
		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="val">Standard unit of measure(USD)-double</param>
		public Price(double val) : base(val) {}

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="val">Value-double</param>
		/// <param name="multiplier">Multiplier of Multiplier type</param>
		public Price(double val, Multiplier multiplier) : base(val, multiplier) {}

		/// <summary>
		/// Parameterized constructor
		/// </summary>
		/// <param name="val">Value in Standard units of Measure(USD)-double</param>
		/// <param name="multiplier">Multiplier of type Unit Symbol</param>
		public Price(double val, String multiplier) : base(val, multiplier) {}


		/// <summary>
		/// Returns the lower case string describing the Units used in the Price class i.e. "US Dollar"
		/// </summary>
		public override string UnitName
		{
			get
			{
				return "US Dollar";
			}
		}


		/// <summary>
		/// Returns the Unit symbol that represents the type of Unit used in the Price class
		/// </summary>
		public override string UnitSymbol
		{
			get
			{
				return "$";
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Price operator + (Price w1, Price w2)
		{
			// The sum is built from both normalized values, so a price given with a multiplier
			// comes back in plain dollars with no multiplier.
			return new Price(w1.Normalized + w2.Normalized);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Price operator - (Price w1, Price w2)
		{
			return new Price(w1.Normalized - w2.Normalized);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Price operator / (Price w1, Price w2)
		{
			// Dividing by a price whose normalized value is zero gives infinity or NaN under
			// double rules instead of throwing.
			return new Price(w1.Normalized / w2.Normalized);
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static Price operator * (Price w1, Price w2)
		{
			return new Price(w1.Normalized * w2.Normalized);
		}

		/// <summary>
		/// 			
		///  </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool operator == (Price w1, Price w2)
		{
			// Both sides are cast to object first so the null tests do not call back into this
			// operator and recurse.
			if((((object)(w1))==null) && (((object)(w2))==null))
			{
				return true;
			}
			
			// From here on exactly one side is null, which never counts as equal.
			if(((object)(w1)==null) || ((object)(w2))==null)
			{
				return false;
			}

			// Equality is left to Base.Equals, which decides whether the multipliers are taken
			// into account.
			if(!w1.Equals(w2))
			{
				return false;
			}

			return true;
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool	operator !=(Price w1, Price w2)
		{
			// Inequality is defined as the negation of ==, so both operators always agree,
			// including on nulls.
			if(w1 == w2)
			{
				return false;
			}						
			return true;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool operator >(Price w1, Price w2)
		{
			// This comparison works on normalized values, so prices with different multipliers are
			// still ordered by their full amount. A null operand throws.
			if(w1.Normalized>w2.Normalized)
			{
				return true;
			}						
			return false;			
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="w1"></param>
		/// <param name="w2"></param>
		/// <returns></returns>
		public static bool operator <(Price w1, Price w2)
		{
			// As with >, a null operand throws here, whereas == accepts nulls.
			if(w1.Normalized< w2.Normalized)
			{
				return true;
			}						
			return false;			
		}

		/// <summary>
		/// Test for Equals
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		/// <summary>
		/// Get the hashcode
		/// </summary>
		/// <returns></returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
