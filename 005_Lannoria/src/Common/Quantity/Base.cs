/*
 * Abstract quantity kept as three linked parts: a displayed Value, a Multiplier, and the
 * Normalized amount, which is Value scaled by the multiplier. The private setters keep them
 * consistent. Setting Value or the indexer recomputes Normalized, while setting Normalized or
 * Multiplier recomputes Value and leaves Normalized alone. Scale, driven by ScalingMode, picks a
 * multiplier that puts Value between 1 and 999, and ToString runs it before formatting. Subclasses
 * supply the unit name and symbol, and Equals compares Normalized within a percentage tolerance.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Quantity {
	[Serializable]
	public abstract class Base : System.ICloneable {
		private EnumScalingMode scalingMode = EnumScalingMode.LargeMultiplier;		
		
		private double _value_;
		private Multiplier _multiplier_ = Multiplier.NONE;
		private double _normalized_;

		/// <summary>
		/// Tolerance for Equals, as a percent of the larger magnitude: 0.00001 percent means two
		/// quantities count as equal when they differ by at most one part in ten million.
		/// </summary>
		public static readonly double EPSILON_PERCENT = 0.00001;

		private Converter converter = new DefaultConverter();

		/// <summary>
		/// Multiplier is set to NONE before SetNormalized because Value is derived by dividing by
		/// it; the tests expect 2000000000 to give a Value of 2000000000.
		/// </summary>
		internal Base(double normalized) {
			this._multiplier_ = Multiplier.NONE;
			this.SetNormalized(normalized);
		}

		internal Base(double val, Multiplier multiplier) {
			this.SetMultipliedValue(val,multiplier);
		}

		internal Base(double val, string strMultiplier) {
			Multiplier multiplier = Multiplier.Create(strMultiplier);
			this.SetMultipliedValue(val, multiplier);
		}

		private void SetNormalized(double normalized) {
			_normalized_ = normalized;
			_value_ = _normalized_ / _multiplier_.Value;
		}

		private void SetMultipliedValue(double val, Multiplier multiplier) {
			this._value_ = val;
			this._multiplier_ = multiplier;
			this._normalized_ = _value_ * _multiplier_;
		}

		private void SetValue(double val) {
			this._value_ = val;
			this._normalized_ = _value_ * _multiplier_;
		}

		/// <summary>
		/// Changes only how the amount is expressed: with Normalized 2000000000, switching to Giga
		/// makes Value 2.
		/// </summary>
		private void SetMultiplier(Multiplier multiplier) {
			this._multiplier_ = multiplier;
			this._value_ = _normalized_ / multiplier;
		}

		/// <summary>
		/// Off, or any mode without a case, leaves multipliers null and returns at once without
		/// touching the quantity.
		/// </summary>
		internal void Scale() {
			MultiplierCollection multipliers = null;
			switch (ScalingMode)
			{
				case EnumScalingMode.LargeMultiplier:
					multipliers = Multiplier.MultiplierLarge;
					break;
				case EnumScalingMode.SmallMultiplier:
					multipliers = Multiplier.MultiplierSmall;
					break;
				case EnumScalingMode.Off:
					multipliers = null;
					break;
			}

			if (multipliers == null)
				return;
			
			// Each multiplier is tried in collection order, and every one that puts Value within
			// 1..999 is adopted, so when several fit the last one wins. With no fit, Value and
			// Multiplier stay as they were.
			foreach (Multiplier m in multipliers) 
			{
				double val = this[m];
				if (val <= 999 && val >= 1)
					this[m] = val;
			}
		}

		public EnumScalingMode ScalingMode
		{
			get { return this.scalingMode; }
			set { this.scalingMode = value; }
		}

		public abstract string UnitName { get; }
		public abstract string UnitSymbol { get; }

		public double Value {
			get {
				return _value_;
			}
			set {
				SetValue(value);
			}
		}


		public Multiplier Multiplier {
			get {
				return _multiplier_;
			}
			set {
				SetMultiplier(value);
			}
		}


		public double Normalized {
			get {
				return _normalized_;
			}
			set {
				SetNormalized(value);
			}
		}
		

		/// <summary>
		/// The getter reads the amount in any multiplier without changing state. The setter takes a
		/// value already in that multiplier and makes that multiplier current, so this[Giga] = 4
		/// sets Normalized to 4000000000.
		/// </summary>
		public double this[Multiplier multiplier]
		{
			set
			{
				SetMultipliedValue(value, multiplier);
			}
			get
			{
				return this.Normalized / multiplier;
			}
		}

		public void Clear() {
			this.Normalized = 0;
			this.Multiplier = Multiplier.NONE;
		}


		/// <summary>
		/// A null assignment installs a fresh DefaultConverter, so the property never returns null.
		/// </summary>
		internal Converter Converter {
			get {
				return converter;
			}
			set {
				if (value == null) {
					converter = new DefaultConverter();
				} else {
					converter = value;
				}
			}
		}

		public override string ToString()
		{
			// Scale changes this object's Value and Multiplier, not only the text. The format
			// keeps up to two decimals, so 1234.5678 prints as 1234.57 before the multiplier and
			// unit symbols.
			Scale();
			return this.Value.ToString("##########.##") + this.Multiplier.Symbol + this.UnitSymbol;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (obj.GetType() != this.GetType())
				return false;

			Base b = (Base)obj;
			// Relative difference in percent against the larger magnitude: 100 against 100.0001
			// gives 0.0001 percent, which is above the tolerance, so they are unequal. When both
			// are zero, the division is 0/0, a NaN that fails the > test, so two zero quantities
			// compare equal.
			double percent = (b.Normalized - Normalized) / Math.Max(Math.Abs(b.Normalized), Math.Abs(Normalized)) * 100;
			percent = Math.Abs(percent);
			if (percent > EPSILON_PERCENT)
				return false;

			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode ();
		}

		public object Clone()
		{
			// Activator.CreateInstance with no arguments requires a public parameterless
			// constructor on the runtime type. The indexer then sets Value and Multiplier together
			// and recomputes Normalized from them.
			Base c = (Base)Activator.CreateInstance(this.GetType());
			c.Normalized = this.Normalized;
			c[this.Multiplier] = Value;
			c.ScalingMode = ScalingMode;
			return (object) c;
		}

		public void Print() {
			Trace.Write( "Normalized=" + Normalized + " ");
			Trace.Write( "Value=" + Value + this.Multiplier.Symbol + this.UnitSymbol ) ;
			Trace.WriteLine("");
		}
	}
}
