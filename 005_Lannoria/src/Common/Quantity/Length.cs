/*
 * Length is a Base quantity in meters, with the name "Meter" and the symbol "m". Its three
 * constructors pass a value, and optionally a Multiplier or a multiplier string, to Base. Sums,
 * differences, products and quotients are formed from Normalized values and returned as new Length
 * objects, so mixed prefixes combine on one scale. The == operator is null-safe and then defers to
 * Base.Equals, while < and > compare Normalized values.
 */
using System;
using Lannoria.Common.Quantity;

namespace Lannoria.Common.Quantity
{
	[Serializable]
	public class Length : Base
	{
		public Length(double val) : base(val)
		{
		}
		public Length(double val, Multiplier multiplier) : base(val, multiplier)
		{
		}
		public Length(double val, string multiplier) : base(val, multiplier)
		{
		}

		public override string UnitName
		{
			get
			{
				return "Meter";
			}
		}
		public override string UnitSymbol
		{
			get
			{
				return "m";
			}
		}
		
		#region Overloaded Operators
		//+ - * /
		public static Length operator +(Length w1, Length w2)
		{
			return new Length(w1.Normalized + w2.Normalized);
		}
		public static Length operator -(Length w1, Length w2)
		{
			return new Length(w1.Normalized - w2.Normalized);
		}
		/// <summary>
		/// A zero divisor produces infinity or NaN under double rules, with no exception.
		/// </summary>
		public static Length operator /(Length w1, Length w2)
		{
			return new Length(w1.Normalized / w2.Normalized);
		}
		public static Length operator *(Length w1, Length w2)
		{
			return new Length(w1.Normalized * w2.Normalized);
		}
		
		//==, !=
		public static bool operator ==(Length w1, Length w2)
		{
			// Comparing as object keeps this a reference test and avoids recursion; both null
			// means equal.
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
		public static bool operator !=(Length w1, Length w2)
		{
			if (w1 == w2)
			{
				return false;
			}
			return true;
		}
		//<, >
		public static bool operator >(Length w1, Length w2)
		{
			// No null guard exists here, so reading Normalized from a null operand throws.
			if (w1.Normalized > w2.Normalized)
			{
				return true;
			}
			return false;
		}
		public static bool operator <(Length w1, Length w2)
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
