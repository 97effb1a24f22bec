/*
 * Models a rate of revolutions as a Derived quantity with a Count numerator over a Time
 * denominator. Each constructor fixes the Time at 1 in the chosen time multiplier, so the stored
 * rate is the count per one time unit. All operators work on the Normalized values from the base
 * class, and Equals defers to Derived.
 */
using System;

namespace Lannoria.Common.Quantity
{
	[Serializable]
	public class AngularVelocity: Derived
	{
		/// <summary>
		/// With Time(1), AngularVelocity(60) holds Count(60) over one unit of time, so the rate
		/// carries the same number as the count.
		/// </summary>
		public AngularVelocity(double normalized) : base(new Count(normalized), new Time(1))
		{

		}

		public AngularVelocity(double val,Multiplier multiplierRevolution, Multiplier multiplierTime) : base(new Count(val, multiplierRevolution), new Time(1, multiplierTime))
		{}

		public AngularVelocity(double val, string strMultiplierRevolution, string strMultiplierTime) : base(new Count(val, strMultiplierRevolution), new Time(1, strMultiplierTime))
		{}

		public AngularVelocity(Count count, Time time) : base(count, time)
		{}


		public Count Count
		{
			get
			{
				// The cast holds because every constructor passes a Count as the numerator.
				return (Count) Numerator;

			}
		}

		public Time Time
		{
			get
			{
				return (Time) Denominator;
			}
		}

		public override double this[Multiplier multiplierDataSize, Multiplier multiplierTime]
		{
			get
			{
				return base[multiplierDataSize, multiplierTime];
			}
			set
			{
				base[multiplierDataSize, multiplierTime] = value;
			}
		}

		/////////////// operators


		public static AngularVelocity operator+(AngularVelocity b1, AngularVelocity b2)
		{
			// Operands are reduced to Normalized values, so their multipliers are not kept; the
			// result is rebuilt through the single-value constructor.
			return new AngularVelocity(b1.Normalized + b2.Normalized);
		}

		public static AngularVelocity operator-(AngularVelocity b1, AngularVelocity b2)
		{
			return new AngularVelocity(b1.Normalized - b2.Normalized);
		}

		public static AngularVelocity operator/(AngularVelocity b1, AngularVelocity b2)
		{
			return new AngularVelocity(b1.Normalized / b2.Normalized);
		}

		public static AngularVelocity operator*(AngularVelocity b1, AngularVelocity b2)
		{
			return new AngularVelocity(b1.Normalized * b2.Normalized);
		}


		public static bool operator==(AngularVelocity b1, AngularVelocity b2)
		{
			// Casting to object compares references, which keeps these null checks from calling
			// this operator again.
			if ( (object)b1 == null && (object)b2 == null)
                return true;

            if ((object)b1 == null || (object)b2 == null)
                return false;

            if (!b1.Equals(b2))
                return false;

			return true;
		}


		public static bool operator!=(AngularVelocity b1, AngularVelocity b2)
		{
			return !(b1 == b2);
		}


		public static bool operator>(AngularVelocity b1, AngularVelocity b2)
		{
			// Unlike ==, the ordering operators read Normalized directly and expect both operands
			// to be non-null.
			if (b1.Normalized > b2.Normalized)
				return true;
			return false;
		}


		public static bool operator<(AngularVelocity b1, AngularVelocity b2)
		{
			if (b1.Normalized < b2.Normalized)
				return true;
			return false;
		}

		public override bool Equals(object obj) { return base.Equals (obj); }
		public override int GetHashCode() { return base.GetHashCode (); }
	}
}
