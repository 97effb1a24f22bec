/*
 * Derived models a ratio of two Base quantities, a numerator over a denominator, and caches two
 * results: the normalized ratio, and that ratio expressed in the operands' own multipliers. Every
 * write, and every read of the protected Numerator or Denominator accessors, sets both dirty
 * flags, so the next read of Value or Normalized recomputes. The setters put the whole magnitude
 * into the numerator and set the denominator to 1. Equality compares normalized ratios within a
 * percentage tolerance taken from Base.
 */
namespace Lannoria.Common.Quantity
{
	using System;
	
	[Serializable]
	public abstract class Derived : ICloneable
	{
		/// <summary>
		/// These are cached results, valid only while the matching dirty flag is false.
		/// </summary>
		double _value_;
		double _normalized_;

		bool isDirtyNormalized;
		bool isDirtyValue;

		Base	numerator;
		Base	denominator;

		Converter converter = new DefaultConverter();
		
		public Derived(Base numerator, Base denominator)
		{
			this.numerator = numerator;
			this.denominator = denominator;
			IsDirtyValue = true;
			IsDirtyNormalized = true;
		}
		
		/// <summary>
		/// The whole amount goes into the numerator and the denominator becomes 1, so the next
		/// GetNormalized returns normalized/1; for example, setting 5 reads back as 5.
		/// </summary>
		void SetNormalized(double normalized)
		{
			numerator.Normalized = normalized;
			denominator.Normalized = 1;
			IsDirtyValue = true;
			IsDirtyNormalized = true;
		}
		double GetNormalized()
		{
			if (IsDirtyNormalized)
			{
				// The ratio is recomputed only when the flag is set: a numerator of 100 over a
				// denominator of 4 caches 25 until some write or accessor read marks it dirty
				// again.
				_normalized_ = numerator.Normalized/denominator.Normalized;
				IsDirtyNormalized = false;
			}
			return _normalized_ ;
		}

		void SetMultiplied(double val, Multiplier multiplierData, Multiplier multiplierTime)
		{
			numerator[multiplierData] = val;
			denominator[multiplierTime] = 1;
			IsDirtyValue = true;
			IsDirtyNormalized = true;
		}
		double GetMultiplied()
		{
			if (IsDirtyValue)
			{
				// Normalized is divided by the numerator multiplier and multiplied by the
				// denominator multiplier: with multipliers 1000 and 1, a Normalized of 2000 gives
				// 2.
				_value_ = Normalized/numerator.Multiplier*denominator.Multiplier;
				IsDirtyValue = false;
			}
			return _value_;
		}
		double GetMultiplied(Multiplier multiplierBytes, Multiplier multiplierTime)
		{
			// Divides by the numerator prefix and multiplies by the denominator prefix, as the
			// cached value does.
			return Normalized/multiplierBytes.Value*multiplierTime.Value; 
		}

		protected Base Numerator
		{
			get 
			{ 
				// The flags are set on every read because the caller may change the returned Base,
				// and the cache cannot tell whether that happened.
				IsDirtyValue = true;
				IsDirtyNormalized = true;
				return numerator; 
			} 
		}
		protected Base Denominator
		{
			get 
			{ 
				IsDirtyValue = true;
				IsDirtyNormalized = true;
				return denominator; 
			} 
		}
		public virtual double Value
		{
			get 
			{ 
				return GetMultiplied();
			} 
		}
		public virtual double Normalized
		{
			get 
			{ 
				return GetNormalized();
			} 
			set 
			{ 
				SetNormalized(value);
			} 
		}

		public virtual double this[Multiplier multiplierNumerator, Multiplier multiplierDenominator]
		{
			get 
			{ 
				return GetMultiplied(multiplierNumerator, multiplierDenominator);
			} 
			set 
			{ 
				SetMultiplied(value, multiplierNumerator, multiplierDenominator);
			} 
		}
		
		public void Clear()
		{
			Numerator.Clear();
			Denominator.Clear();
			// The denominator is set back to 1 after clearing, so the next ratio divides by 1
			// whatever Clear leaves behind.
			Denominator.Normalized = 1;
		}
		private bool IsDirtyNormalized
		{
			get { return isDirtyNormalized; }
			set { isDirtyNormalized = value; }
		}
		private bool IsDirtyValue
		{
			get { return isDirtyValue; }
			set { isDirtyValue = value; }
		}
		public string UnitName
		{
			get 
			{ 
				return Numerator.Multiplier.Symbol + Numerator.UnitName + "/" + Denominator.UnitName; 
			}
		}

		public string UnitSymbol
		{
			get 
			{ 
				return Numerator.Multiplier.Symbol + Numerator.UnitSymbol + "/" + Denominator.UnitSymbol;
			}
		}

		internal Converter Converter
		{
			get { return converter; }
			set 
			{ 
				// A null assignment falls back to a 1:1 DefaultConverter, so the field never holds
				// null.
				if (value == null)
				{
					converter = new DefaultConverter();
				}
				else
				{
					converter = value;
				}
			}
		}

		public void Print()
		{
			Diagnostics.Trace.Write("Normalized="+Normalized+", ");
			Diagnostics.Trace.Write("Value="+Value.ToString("##########.##") +UnitSymbol);
			Diagnostics.Trace.WriteLine("");
		}
		public override bool Equals(object obj) 
		{
			// If parameter is null return false.
			if (obj == null)
			{
				return false;
			}
			// If parameter is not of the same type return false.
			if (obj.GetType() != GetType()) 
			{
				return false;
			}

			Derived p = (Derived)obj;
			double diff = p.Normalized-Normalized;
			// This is the relative gap in percent: 100 against 101 gives 1/101*100, about 0.99,
			// which is then tested against Base.EPSILON_PERCENT. Two zero ratios give 0/0, which
			// is NaN; NaN fails the > test, so they count as equal.
			diff = diff/Math.Max(Math.Abs(p.Normalized), Math.Abs(Normalized));
			diff = diff*100;
			diff = Math.Abs(diff);
			if (diff > Base.EPSILON_PERCENT) return false;
			return true;
		}
		public override int GetHashCode() 
		{
			return base.GetHashCode ();
		}
		public override string ToString()
		{
			// Scale runs first, and reading Numerator and Denominator marks both caches dirty, so
			// Value is recomputed in the rescaled multipliers.
			Numerator.Scale();
			Denominator.Scale();
			return Value.ToString("##########.##") +" "+ UnitSymbol;
		}
		//---------------------------------------------------------------
		//Clone a Derived object
		public virtual object Clone() 
		{
			// CreateInstance needs a public parameterless constructor on the concrete subclass,
			// since Derived itself declares only the two-argument one.
			Derived d = (Derived)Activator.CreateInstance(GetType());
			d.numerator = (Base)Numerator.Clone();
			d.denominator = (Base)Denominator.Clone();
			IsDirtyNormalized = true;
			IsDirtyValue = true;
			return d;
		}
		//---------------------------------------------------------------
	}
}
