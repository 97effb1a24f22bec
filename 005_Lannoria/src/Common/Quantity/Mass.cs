/*
 * Mass is a Base quantity in grams, named "Gram" with the symbol "g". Its constructors hand the
 * value and an optional multiplier to Base. Each arithmetic operator combines the two Normalized
 * values into a fresh Mass and leaves both operands untouched. Equality runs a reference-level
 * null check before Base.Equals, and the < and > operators compare Normalized values.
 */
using System;
using Lannoria.Common.Quantity;

namespace Lannoria.Common.Quantity
{
	[Serializable]
	public class Mass : Base
	{
		public Mass(double val) : base(val)
		{
		}
		public Mass(double val, Multiplier multiplier) : base(val, multiplier)
		{
		}
		public Mass(double val, string multiplier) : base(val, multiplier)
		{
		}

		public override string UnitName
		{
			get
			{
				return "Gram";
			}
		}
		public override string UnitSymbol
		{
			get
			{
				return "g";
			}
		}
		
		#region Overloaded Operators
		//+ - * /
		public static Mass operator +(Mass w1, Mass w2)
		{
			return new Mass(w1.Normalized + w2.Normalized);
		}
		public static Mass operator -(Mass w1, Mass w2)
		{
			return new Mass(w1.Normalized - w2.Normalized);
		}
		/// <summary>
		/// Double division means a zero divisor yields infinity or NaN instead of throwing.
		/// </summary>
		public static Mass operator /(Mass w1, Mass w2)
		{
			return new Mass(w1.Normalized / w2.Normalized);
		}
		public static Mass operator *(Mass w1, Mass w2)
		{
			return new Mass(w1.Normalized * w2.Normalized);
		}
		
		//==, !=
		public static bool operator ==(Mass w1, Mass w2)
		{
			// The object casts test references only, so this operator is not re-entered; two nulls
			// are equal.
			if ((System.Object)w1 == null && (System.Object)w2 == null)
			{
				return true;
			}
			if ((System.Object)w1 == null || (System.Object)w2 == null)
			{
				return false;
			}
			if (!w1.Equals(w2))
			{
				return false;
			}
			return true;
		}
		public static bool operator !=(Mass w1, Mass w2)
		{
			if (w1 == w2)
			{
				return false;
			}
			return true;
		}
		//<, >
		public static bool operator >(Mass w1, Mass w2)
		{
			// Without a null check, a null operand throws when its Normalized value is read.
			if (w1.Normalized > w2.Normalized)
			{
				return true;
			}
			return false;
		}
		public static bool operator <(Mass w1, Mass w2)
		{
			if (w1.Normalized < w2.Normalized)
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
