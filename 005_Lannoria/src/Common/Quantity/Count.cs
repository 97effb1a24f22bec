/*
 * Count is a dimensionless Base quantity whose unit reads "times" with symbol "X". Its arithmetic
 * operators combine the Normalized values of both operands and wrap the result in a new Count
 * through the one-argument constructor, so neither operand is changed. Equality goes through a
 * null-safe reference check and then Base.Equals, while < and > compare Normalized values
 * directly.
 */
namespace Lannoria.Common.Quantity
{
	using System;
	using Quantity;

	[Serializable]
	public class Count : Base
	{
		public Count(double val) : base(val)
		{
		}
		public Count(double val, Multiplier multiplier) : base(val, multiplier)
		{
		}
		public Count(double val, string multiplier) : base(val, multiplier)
		{
		}

		public override string UnitName
		{
			get
			{
				return "times";
			}
		}
		public override string UnitSymbol
		{
			get
			{
				return "X";
			}
		}
		
		#region Overloaded Operators
		//+ - * /
		public static Count operator +(Count c1, Count c2)
		{
			// Both sides are normalized first, so operands given with different multipliers are
			// added on one scale.
			return new Count(c1.Normalized + c2.Normalized);
		}
		public static Count operator -(Count c1, Count c2)
		{
			return new Count(c1.Normalized - c2.Normalized);
		}
		public static Count operator /(Count c1, Count c2)
		{
			// This is double division: a zero divisor gives infinity or NaN rather than throwing.
			return new Count(c1.Normalized / c2.Normalized);
		}
		public static Count operator *(Count c1, Count c2)
		{
			return new Count(c1.Normalized * c2.Normalized);
		}
		
		//==, !=
		public static bool operator ==(Count c1, Count c2)
		{
			// Casting to object compares references, so this check does not re-enter the
			// overloaded ==; two nulls count as equal.
			if ((System.Object)c1 == null && (System.Object)c2 == null)
			{
				return true;
			}
			if ((System.Object)c1 == null || (System.Object)c2 == null)
			{
				return false;
			}
			if (!c1.Equals(c2))
			{
				return false;
			}
			return true;
		}
		public static bool operator !=(Count c1, Count c2)
		{
			if (c1 == c2)
			{
				return false;
			}
			return true;
		}
		//<, >
		public static bool operator >(Count c1, Count c2)
		{
			// There is no null check here, so a null operand throws NullReferenceException when
			// Normalized is read.
			if (c1.Normalized > c2.Normalized)
			{
				return true;
			}
			return false;
		}
		public static bool operator <(Count c1, Count c2)
		{
			if (c1.Normalized < c2.Normalized)
			{
				return true;
			}
			return false;
		}

		public override bool Equals(System.Object obj)
		{
			return base.Equals(obj);
		}
		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		#endregion
	}
}
