/*
 * Models a data rate as a Derived quantity: a Data numerator over a Time denominator fixed at 1 in
 * the chosen time multiplier. Constructors that take a value switch the numerator to the
 * large-multiplier scaling mode. Operators combine instances through their Normalized values, and
 * multiplying a Bandwidth by a Time turns the rate back into an amount of Data.
 */
using System;
using System.Xml.Serialization;

namespace Lannoria.Common.Quantity
{
	[Serializable]
	public sealed class Bandwidth: Derived
	{
		/// <summary>
		/// Unlike the other constructors, this one does not set the numerator's ScalingMode, so the
		/// numerator keeps whatever mode Data gives it.
		/// </summary>
		public Bandwidth() : base(new Data(0), new Time(1))
		{
		}

		public Bandwidth(double normalized) : base(new Data(normalized), new Time(1))
		{
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Bandwidth(double val, Multiplier multiplierData, Multiplier multiplierTime) : base(new Data(val,multiplierData), new Time(1, multiplierTime))
		{
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Bandwidth(double val, string strMultiplierData, string strMultiplierTime) : base(new Data(val, strMultiplierData), new Time(1, strMultiplierTime))
		{
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Bandwidth(Data data, Time time) : base(data, time)
		{
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}


		public Data Data
		{
			get
			{
				// The cast holds because every constructor passes a Data as the numerator.
				return (Data) Numerator;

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


		public static Bandwidth operator+(Bandwidth b1, Bandwidth b2)
		{
			// Only Normalized values are combined, so the operands' multipliers are not kept, and
			// the result comes from the single-value constructor.
			return new Bandwidth(b1.Normalized + b2.Normalized);
		}

		public static Bandwidth operator-(Bandwidth b1, Bandwidth b2)
		{
			return new Bandwidth(b1.Normalized - b2.Normalized);
		}

		public static Bandwidth operator/(Bandwidth b1, Bandwidth b2)
		{
			return new Bandwidth(b1.Normalized / b2.Normalized);
		}

		public static Bandwidth operator*(Bandwidth b1, Bandwidth b2)
		{
			return new Bandwidth(b1.Normalized * b2.Normalized);
		}


		public static bool operator==(Bandwidth b1, Bandwidth b2)
		{
			// The object casts make these reference checks, so two nulls are equal and a single
			// null is unequal, without recursing into this operator.
			if ( (object)b1 == null && (object)b2 == null)
                return true;

            if ((object)b1 == null || (object)b2 == null)
                return false;

            if (!b1.Equals(b2))
                return false;
			return true;
		}

		public static bool operator!=(Bandwidth b1, Bandwidth b2)
		{
			return !(b1 == b2);
		}

		public static bool operator>(Bandwidth b1, Bandwidth b2)
		{
			if (b1.Normalized > b2.Normalized)
				return true;
			return false;
		}


		public static bool operator<(Bandwidth b1, Bandwidth b2)
		{
			if (b1.Normalized < b2.Normalized)
				return true;
			return false;
		}


		public static Data operator *(Bandwidth b1, Time time)
		{
			// Rate times duration gives an amount: a Bandwidth with Normalized 100 times a Time
			// with Normalized 2 yields Data(200).
			return new Data(b1.Normalized * time.Normalized);
		}

		public static Data operator *(Time time, Bandwidth b1)
		{
			// Swaps the operands so that both multiplication orders share one implementation.
			return (b1 * time);
		}

		public override bool Equals(object obj) { return base.Equals (obj); }
		public override int GetHashCode() { return base.GetHashCode (); }
	}
}
