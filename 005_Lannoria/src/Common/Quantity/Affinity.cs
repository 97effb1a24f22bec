using System;
using System.Text;
using System.Xml.Serialization;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Quantity
{
	/// <summary>
	/// This class exists to represent an affinity.  Affinity between two things may be direct, banded together,
	/// or negative, pushed apart.  This class enables a programmed model to compute whether such affinities are
	/// met or not, preventing conflicts during computation or queries.  Affinity is computed along two dimensions
	/// 1) baseline characteristics, and 2) deviations from baseline.  What is the intended purpose for example
	/// of Interrupt Moderation.  On one extreme a user may deem the concept silly, if one really wants steady
	/// IOPS they would use 100% utilization of a disk blade, no other resource utilization has any affect on the
	/// IOPs because IOPS is disk performance.  A real world affinity would be that interrupt moderations slows
	/// down cpu's, so these things would be antagonistic.
	/// 
	/// In terms of deviations from baseline, one could state that IOPS is not vulnerable to fluxuations in
	/// cpu performance.  Since IOPS or Data transfers per second is the same thing as saying 16k chunks per second
	/// strung together into one big stream, they will states the count in terms of a bunch of probablistic occurances that
	/// may be queued in memory or not, but the rate is not effected.  In contrast if one were to measure storage performance
	/// in terms of bandwidth say 600MB/sec, say 16K chunks bits of data that must be transfered upon command, in that case it
	/// would affect performance.
	/// 
	/// In summary, Affinity should be used to help when needed to explain unspecified characteristics of a Lannoria process driven
	/// programmatic algorithm.
	/// </summary>
	[Serializable]
	public class Affinity : Derived, ICloneable
	{
		/// <summary>
		/// The parameterless and plain numeric constructors start Neutral. The constructors that
		/// take multipliers, or Data and Time, default to Positive unless a sign is passed.
		/// </summary>
		public Affinity() : base(new Data(0), new Time(1))
		{
			Sign_ = Sign.Neutral;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Affinity(double normalized) : base(new Data(normalized), new Time(1))
		{
			Sign_ = Sign.Neutral;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		/// <summary>
		/// This copies through the normalized value, so the new instance has a denominator of one
		/// normalized time unit whatever the source used. The sign is kept.
		/// </summary>
		public Affinity(Affinity affinity) : this(affinity.Normalized, affinity.Sign_)
		{
		}

		public Affinity(double normalized, Sign sign) : base(new Data(normalized), new Time(1))
		{
			Sign_ = sign;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Affinity(double val, Multiplier multiplierData, Multiplier multiplierTime) : base(new Data(val,multiplierData), new Time(1, multiplierTime))
		{
			Sign_ = Sign.Positive;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Affinity(double val, Multiplier multiplierData, Multiplier multiplierTime, Sign sign) : base(new Data(val,multiplierData), new Time(1, multiplierTime))
		{
			Sign_ = sign;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Affinity(double val, string strMultiplierData, string strMultiplierTime) : base(new Data(val, strMultiplierData), new Time(1, strMultiplierTime))
		{
			Sign_ = Sign.Positive;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Affinity(double val, string strMultiplierData, string strMultiplierTime, Sign sign) : base(new Data(val, strMultiplierData), new Time(1, strMultiplierTime))
		{
			Sign_ = sign;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Affinity(Data data, Time time) : base(data, time)
		{
			Sign_ = Sign.Positive;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public Affinity(Data data, Time time, Sign sign) : base(data, time)
		{
			Sign_ = sign;
			Numerator.ScalingMode = EnumScalingMode.LargeMultiplier;
		}

		public bool IsSignOpposite(Affinity a)
		{
			// A null argument never counts as opposite, and neither does Neutral on either side.
			if(a == null)
				return false;
			if(a.Sign_ == Sign.Negative && Sign_ == Sign.Positive)
				return true;
			if(a.Sign_ == Sign.Positive && Sign_ == Sign.Negative)
				return true;
			return false;
		}

		public Data Data
		{
			get
			{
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


		private Sign sign;

		public enum Sign
		{Positive, Negative, Neutral};

		public Sign Sign_
		{
			get
			{
				return sign;
			}
			set
			{
				sign = value;
			}
		}

		public string SignString
		{
			get
			{
				return Sign_.ToString();
			}
			// Matching is exact and case sensitive against the enum names, so "positive" throws
			// QuantityException.
			set
			{
				// Just so the field in the GUI can be a combobox, and its value must be converted from a Sign Enum
				// to a String
				if(((Sign)Affinity.Sign.Negative).ToString().Equals(value) == true)
				{Sign_ = Sign.Negative;return;}
				if(((Sign)Affinity.Sign.Neutral).ToString().Equals(value) == true)
				{Sign_ = Sign.Neutral;return;}
				if(((Sign)Affinity.Sign.Positive).ToString().Equals(value) == true)
				{Sign_ = Sign.Positive;return;}
				throw  new QuantityException("Unit not understood");
			}
		}


		/// <summary>
		/// Neutral stays Neutral, and only Positive and Negative swap.
		/// </summary>
		public void SignFlip()
		{
			if(Sign_ == Sign.Positive)
				Sign_ = Sign.Negative;
			else if(Sign_ == Sign.Negative)
				Sign_ = Sign.Positive;
		}

		public override double this[Multiplier multiplierData, Multiplier multiplierTime]
		{
			get
			{
				return base[multiplierData, multiplierTime];
			}
			set
			{
				base[multiplierData, multiplierTime] = value;
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			// The output is the base text, a colon and the sign name, for example ending in
			// ":Negative".
			sb.Append(base.ToString() + ":" + SignString);
			return sb.ToString();
		}

		public void Print()
		{
			Trace.Write("Class Affinity");
			base.Print ();
			Trace.Write("Sign " + Sign_.ToString());
		}

		public override bool Equals(Object obj)
		{
			// Two affinities are equal only when the base values match and the signs match as
			// well.
			if (base.Equals(obj) == true)
			{
				Affinity affinity = (Affinity)obj;
				if(affinity.Sign_ == Sign_)
					return true;
			}
			return false;
		}


		public override Object Clone()
		{
			// The sign is set on the clone so that it still compares Equal to this instance.
			Affinity affinity = (Affinity)base.Clone();
			affinity.Sign_ = Sign_;
			return affinity;
		}
		

		/// <summary>
		/// All four arithmetic operators work on normalized values and go through the single-value
		/// constructor. The result is therefore always Neutral, whatever the operand signs.
		/// </summary>
		public static Affinity operator+(Affinity a1, Affinity a2)
		{
			return new Affinity(a1.Normalized + a2.Normalized);
		}

		public static Affinity operator-(Affinity a1, Affinity a2)
		{
			return new Affinity(a1.Normalized - a2.Normalized);
		}

		public static Affinity operator/(Affinity a1, Affinity a2)
		{
			return new Affinity(a1.Normalized / a2.Normalized);
		}

		public static Affinity operator*(Affinity a1, Affinity a2)
		{
			return new Affinity(a1.Normalized * a2.Normalized);
		}

		public static bool operator==(Affinity a1, Affinity a2)
		{
			// Casting to object keeps these null checks from calling this operator again.
			if ( (object)a1 == null && (object)a2 == null)
                return true;

            if ((object)a1 == null || (object)a2 == null)
                return false;

            if (!a1.Equals(a2))
                return false;

			return true;
		}


		public static bool operator!=(Affinity a1, Affinity a2)
		{
			return !(a1 == a2);
		}


		/// <summary>
		/// Ordering compares magnitude only and ignores sign. A null operand throws.
		/// </summary>
		public static bool operator>(Affinity a1, Affinity a2)
		{
			if (a1.Normalized > a2.Normalized)
				return true;
			return false;
		}


		public static bool operator<(Affinity a1, Affinity a2)
		{
			if (a1.Normalized < a2.Normalized)
				return true;
			return false;
		}


		/// <summary>
		/// This multiplies normalized values, so 2 times a normalized time of 3 gives Data of 6.
		/// The sign is dropped.
		/// </summary>
		public static Data operator *(Affinity a1, Time time)
		{
			return new Data(a1.Normalized * time.Normalized);
		}

		public static Data operator *(Time time, Affinity a1)
		{
			return (a1 * time);
		}

		/// <summary>
		/// Sign is left out of the hash. This stays consistent because Equals only adds a sign
		/// check on top of the base comparison.
		/// </summary>
		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}
}
