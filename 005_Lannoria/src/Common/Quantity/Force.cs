/*
 * Force is a Base quantity in newtons, with the name "Newton" and the symbol "N". It is built from
 * a value alone, or from a value with a Multiplier object or string that Base interprets.
 * Arithmetic combines the Normalized values of two Forces into a new Force and leaves both
 * operands unchanged. The == and != operators share one null-safe path that ends in Base.Equals,
 * and < and > compare Normalized values.
 */
using System;
using Lannoria.Common.Quantity;

namespace Lannoria.Common.Quantity
{
	[Serializable]
	public class Force : Base
	{
		public Force(double val) : base(val)
		{
		}
		public Force(double val, Multiplier multiplier) : base(val, multiplier)
		{
		}
		public Force(double val, string multiplier) : base(val, multiplier)
		{
		}

		public override string UnitName
		{
			get
			{
				return "Newton";
			}
		}
		public override string UnitSymbol
		{
			get
			{
				return "N";
			}
		}
		
		#region Overloaded Operators
		//+ - * /
		public static Force operator +(Force w1, Force w2)
		{
			return new Force(w1.Normalized + w2.Normalized);
		}
		public static Force operator -(Force w1, Force w2)
		{
			return new Force(w1.Normalized - w2.Normalized);
		}
		public static Force operator /(Force w1, Force w2)
		{
			// A zero divisor yields infinity or NaN in double arithmetic, not an exception.
			return new Force(w1.Normalized / w2.Normalized);
		}
		public static Force operator *(Force w1, Force w2)
		{
			return new Force(w1.Normalized * w2.Normalized);
		}
		
		//==, !=
		public static bool operator ==(Force w1, Force w2)
		{
			// References are compared through object, which avoids calling this operator
			// recursively; two nulls are equal.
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
		public static bool operator !=(Force w1, Force w2)
		{
			if (w1 == w2)
			{
				return false;
			}
			return true;
		}
		//<, >
		public static bool operator >(Force w1, Force w2)
		{
			// A null operand throws NullReferenceException here, because there is no null guard as
			// there is in ==.
			if (w1.Normalized > w2.Normalized)
			{
				return true;
			}
			return false;
		}
		public static bool operator <(Force w1, Force w2)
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
