/*
 * Wraps a scale factor as a double: powers of ten from 1e-18 to 1e18, plus second, minute and
 * hour. Two parallel if-chains over private static tables map names to values and values back to
 * names. Instances come from Create(name), New() (value 0), the arithmetic operators, or the
 * shared public static fields. Name, ToString and Symbol look the value up again to get text. Four
 * static collections group the shared instances and are filled the first time they are read.
 */
using System;

namespace Lannoria.Common.Quantity
{

	/// <summary>
	/// Multiplier class
	/// </summary>
	/// <remarks>
	/// This class is a data type to hold an "order of magnitude" multiplier,
	/// with bounds checking.  It ensures a valid multiplier exists.
	/// The purpose is to keep values of multiples separate from the basenumber
	/// e.g. NOT 1110940 Btu/hour.  With a derived class this would then be
	/// 1.11 MBtu/hour.
	/// </remarks>
	[Serializable]
	public sealed class Multiplier
	{
 		/// <summary>
 		/// Every constructor overwrites this default right away.
 		/// </summary>
 		private double value_ = Multiplier.d_NONE;

		#region Constructors, etc
		
		/// <summary>
		/// Performs no range check, so the arithmetic operators can produce values such as 2000
		/// that have no name in the tables.
		/// </summary>
		private Multiplier(double d)
		{
			this.Value = d;
		}

		/// <summary>
		/// Copies Value from the matching shared instance. Matching is exact and case-sensitive, so
		/// "Kilo" works but "kilo" throws QuantityException, and the empty string gives 1.
		/// </summary>
		private Multiplier(string str)
		{
			this.Value = this.GetMultiplierFromString(str).Value;
		}
		
		/// <summary>
		/// Create constructor for a factory
		/// </summary>
		/// <param name="strMultiplier"></param>
		public static Multiplier Create(string strMultiplier)
		{
			// Locks on the caller's string instance. A null argument makes lock throw
			// ArgumentNullException before any parsing happens.
			lock (strMultiplier)
			{
				return new Multiplier(strMultiplier);
			}
		}
		
		public static Multiplier New()
		{
			// A value of 0 matches no table entry, so Name returns the not-found text. Multiplying
			// by it gives 0, and dividing by it gives infinity or NaN rather than an exception.
			return new Multiplier(0.0);
		}
		#endregion Constructors, etc
		
		#region defined Enumerator instances

		/// <summary>
		/// These start empty and are filled on the first read of the matching static property.
		/// </summary>
		private static MultiplierCollection multiplierAll = new MultiplierCollection();
		private static MultiplierCollection multiplierLarge = new MultiplierCollection();
		private static MultiplierCollection multiplierSmall = new MultiplierCollection();
		private static MultiplierCollection multiplierTime = new MultiplierCollection();
		#endregion defined Enumerators
		
		#region Getter, Setter

		/// <summary>
		/// Getter for Multiplier's symbol
		/// </summary>
		public string this[Multiplier multiplier]
		{
			get
			{
				// Uses only the argument, never this. A null argument throws
				// NullReferenceException when its Value is read.
				return this.GetStringFromMultiplier(multiplier.Value);
			}
		}

		/// <summary>
		/// Getter for Multiplier "value class"
		/// </summary>
		public Multiplier this[string strMultiplier]
		{
			get
			{
				// Uses only the argument. A null or unknown string falls through every test and
				// throws QuantityException.
				return this.GetMultiplierFromString(strMultiplier);
			}
		}

		/// <summary>
		/// Value property accessor
		/// </summary>
		internal double Value
		{
			get { return this.value_; }
			// The setter is internal, and the predefined instances are shared, so setting Value on
			// one of them changes it for every holder of that reference.
			set { this.value_ = value; }
		}
		#endregion Getter, Setter
		
		#region Helpers
		/// <summary>
		/// Get the multiplier instance that matches the string label
		/// </summary>
		private Multiplier GetMultiplierFromString(string val)
		{
			// Returns the shared static instance itself, not a new object. All names are distinct,
			// so the order of the tests does not change the result.
			if (Multiplier.s_Deca.Equals(val)) return Multiplier.Deca;
			else if (Multiplier.s_Hecta.Equals(val)) return Multiplier.Hecta;
			else if (Multiplier.s_Kilo.Equals(val)) return Multiplier.Kilo;
			else if (Multiplier.s_Mega.Equals(val)) return Multiplier.Mega;
			else if (Multiplier.s_Giga.Equals(val)) return Multiplier.Giga;
			else if (Multiplier.s_Tera.Equals(val)) return Multiplier.Tera;
			else if (Multiplier.s_Peta.Equals(val)) return Multiplier.Peta;
			else if (Multiplier.s_Exa.Equals(val)) return Multiplier.Exa;
			else if (Multiplier.s_NONE.Equals(val)) return Multiplier.NONE;
			else if (Multiplier.s_deci.Equals(val)) return Multiplier.deci;
			else if (Multiplier.s_centi.Equals(val)) return Multiplier.centi;
			else if (Multiplier.s_milli.Equals(val)) return Multiplier.milli;
			else if (Multiplier.s_micro.Equals(val)) return Multiplier.micro;
			else if (Multiplier.s_nano.Equals(val)) return Multiplier.nano;
			else if (Multiplier.s_pico.Equals(val)) return Multiplier.pico;
			else if (Multiplier.s_fernto.Equals(val)) return Multiplier.fernto;
			else if (Multiplier.s_atto.Equals(val)) return Multiplier.atto;
			else if (Multiplier.s_second.Equals (val)) return Multiplier.Second;
			else if (Multiplier.s_minute.Equals (val)) return Multiplier.Minute;
			else if (Multiplier.s_hour.Equals (val)) return Multiplier.Hour;
			else
				throw new QuantityException("Multiplier name not understood");
		}

       /// <summary>
        /// Symbols may all be three letters long, in theory.
        /// </summary>
        /// <param name="multiplier">Multiplier value</param>
        /// <returns>Symbol string</returns>
		private string GetStringFromMultiplier(double multiplier)
		{
			// Uses exact double equality, and the first match wins. A value of 1 hits NONE before
			// second, so it maps to the empty string. Kilo*Kilo gives exactly 1e6 and maps to
			// "Mega", while 2000 gets the not-found text.
			if (multiplier == Multiplier.d_Deca) return Multiplier.s_Deca;
			else if (multiplier == Multiplier.d_Hecta) return Multiplier.s_Hecta;
			else if (multiplier == Multiplier.d_Kilo) return Multiplier.s_Kilo;
			else if (multiplier == Multiplier.d_Mega) return Multiplier.s_Mega;
			else if (multiplier == Multiplier.d_Giga) return Multiplier.s_Giga;
			else if (multiplier == Multiplier.d_Tera) return Multiplier.s_Tera;
			else if (multiplier == Multiplier.d_Peta) return Multiplier.s_Peta;
			else if (multiplier == Multiplier.d_Exa) return Multiplier.s_Exa;
			else if (multiplier == Multiplier.d_NONE) return Multiplier.s_NONE;
			else if (multiplier == Multiplier.d_deci) return Multiplier.s_deci;
			else if (multiplier == Multiplier.d_centi) return Multiplier.s_centi;
			else if (multiplier == Multiplier.d_milli) return Multiplier.s_milli;
			else if (multiplier == Multiplier.d_micro) return Multiplier.s_micro;
			else if (multiplier == Multiplier.d_nano) return Multiplier.s_nano;
			else if (multiplier == Multiplier.d_pico) return Multiplier.s_pico;
			else if (multiplier == Multiplier.d_fernto) return Multiplier.s_fernto;
			else if (multiplier == Multiplier.d_atto) return Multiplier.s_atto;
			else if (multiplier == Multiplier.d_second) return Multiplier.s_second;
			else if (multiplier == Multiplier.d_minute) return Multiplier.s_minute;
			else if (multiplier == Multiplier.d_hour) return Multiplier.s_hour;
			else
				return "?(Multiplier:Symbol not found)";
		}
		#endregion Helpers
		
		#region operators

		static public bool operator ==(Multiplier m, double d)
		{
			// A null Multiplier operand throws NullReferenceException. Comparing a
			// Multiplier-typed variable with null picks the (Multiplier, Multiplier) overload,
			// which treats null as equal only to null.
			if (m.Value != d) return false;
			return true;
		}
		static public bool operator !=(Multiplier m, double d)
		{
			if (m.Value == d) return false;
			return true;	
		}

		static public bool operator ==(Multiplier m1, Multiplier m2)
		{
			// Both null gives true; exactly one null gives false; otherwise the Values are
			// compared exactly.
			if ((object)m1 == null || (object)m2 == null) return (object)m1 == (object)m2;
			if (m1.Value != m2.Value) return false;
			return true;
		}
		static public bool operator !=(Multiplier m1, Multiplier m2)
		{
			// Mirrors the null handling of == so that the two operators always return opposite
			// results.
			if ((object)m1 == null || (object)m2 == null) return (object)m1 != (object)m2;
			if (m1.Value == m2.Value) return false;
			return true;
		}

		/// <summary>
		/// Always returns a new instance. Kilo + Kilo has Value 2000, which has no name.
		/// </summary>
		static public Multiplier operator +(Multiplier m1, Multiplier m2)
		{
			return new Multiplier(m1.Value + m2.Value);
		}
		static public Multiplier operator -(Multiplier m1, Multiplier m2)
		{
			return new Multiplier(m1.Value - m2.Value);
		}
		static public Multiplier operator *(Multiplier m1, Multiplier m2)
		{
			// Kilo * Kilo gives 1000 * 1000 = 1e6, which equals d_Mega exactly, so the result's
			// Name is "Mega".
			return new Multiplier(m1.Value * m2.Value);
		}
		static public Multiplier operator /(Multiplier m1, Multiplier m2)
		{
			// Kilo / Deca gives 1000 / 10 = 100, which matches Hecta.
			return new Multiplier(m1.Value / m2.Value);
		}
		/// <summary>
		/// Scales a plain number and returns a double with no multiplier attached. For example, 2 *
		/// Kilo gives 2000.
		/// </summary>
		static public double operator *(Multiplier m1, double d1)
		{
			return m1.Value * d1;
		}
		static public double operator *(double d1, Multiplier m1)
		{
			return m1.Value * d1;
		}
		/// <summary>
		/// Removes a scale from a plain number. For example, 5000 / Kilo gives 5.
		/// </summary>
		static public double operator /(double d1, Multiplier m2)
		{
			return d1 / m2.Value;
		}
		static public double operator /(Multiplier m1, double d1)
		{
			return m1.Value / d1;
		}
		#endregion operators
		
		#region lookup values
		
		/// <summary>
		/// Static initializers run in textual order, so these values must stay above the instances
		/// that read them. d_second must also stay above d_minute and d_hour, which give 60 and
		/// 3600.
		/// </summary>
		private static double d_Deca = 10;
		private static double d_Hecta = 100;
		private static double d_Kilo = 1000;
		private static double d_Mega = 1000000;
		private static double d_Giga = 1000000000;
		private static double d_Tera = 1000000000000;
		private static double d_Peta = 1000000000000000;
		private static double d_Exa = 1000000000000000000;
		private static double d_NONE = 1;
		private static double d_deci = 0.1;
		private static double d_centi = 0.01;
		private static double d_milli = 0.001;
		private static double d_micro = 0.000001;
		private static double d_nano = 0.000000001;
		private static double d_pico = 0.000000000001;
		private static double d_fernto = 0.000000000000001;
		private static double d_atto = 0.000000000000000001;
		private static double d_second = 1;
		private static double d_minute = d_second * 60;
		private static double d_hour = d_minute * 60;

		private static string s_Deca = "Deca";
		private static string s_Hecta = "Hecta";
		private static string s_Kilo = "Kilo";
		private static string s_Mega = "Mega";
		private static string s_Giga = "Giga";
		private static string s_Tera = "Tera";
		private static string s_Peta = "Peta";
		private static string s_Exa = "Exa";
		/// <summary>
		/// NONE's name is empty, so GetMultiplierFromString("") returns NONE, and Symbol and Name
		/// of NONE are empty.
		/// </summary>
		private static string s_NONE = string.Empty;
		private static string s_deci = "deci";
		private static string s_centi = "centi";
		private static string s_milli = "milli";
		private static string s_micro = "micro";
		private static string s_nano = "nano";
		private static string s_pico = "pico";
		private static string s_fernto = "fernto";
		private static string s_atto = "atto";
		private static string s_second = "second";
		private static string s_minute = "minute";
		private static string s_hour = "hour";

		/// <summary>
		/// These are public, non-readonly static fields shared by every lookup. Each one is built
		/// from the d_ value above it.
		/// </summary>
		public static Multiplier Deca = new Multiplier (d_Deca);
		public static Multiplier Hecta = new Multiplier (d_Hecta);
		public static Multiplier Kilo = new Multiplier (d_Kilo);
		public static Multiplier Mega = new Multiplier (d_Mega);
		public static Multiplier Giga = new Multiplier (d_Giga);
		public static Multiplier Tera = new Multiplier (d_Tera);
		public static Multiplier Peta = new Multiplier (d_Peta);
		public static Multiplier Exa = new Multiplier (d_Exa);
		public static Multiplier NONE = new Multiplier (d_NONE);
		public static Multiplier deci = new Multiplier (d_deci);
		public static Multiplier centi = new Multiplier (d_centi);
		public static Multiplier milli = new Multiplier (d_milli);
		public static Multiplier micro = new Multiplier (d_micro);
		public static Multiplier nano =new Multiplier (d_nano);
		public static Multiplier pico =  new Multiplier (d_pico);
		public static Multiplier fernto =  new Multiplier (d_fernto);
		public static Multiplier atto =  new Multiplier (d_atto);
		public static Multiplier Second =  new Multiplier (d_second);
		public static Multiplier Minute =  new Multiplier (d_minute);
		public static Multiplier Hour =  new Multiplier (d_hour);
		#endregion lookup values
		#region properties
		/// <summary>
		/// Get the "long" name of the multiplier
		/// </summary>
		public string Name
		{
			// Returns the same text as ToString and the symbol indexer.
			get { return this.GetStringFromMultiplier(this.Value); }
		}

		/// <summary>
		/// Get the "short" name of the multiplier
		/// </summary>
		public string Symbol
		{
			get
			{
				string multiplierSymbol = string.Empty;
				// Symbol is the first character of the name. Kilo gives "K" and Mega gives "M",
				// but milli, micro and minute all give "m". An empty name stays empty, and an
				// unknown value gives "?".
				multiplierSymbol = this.GetStringFromMultiplier(this.Value);
				if (multiplierSymbol != null && multiplierSymbol != string.Empty &&
					multiplierSymbol.Length >= 1)
					multiplierSymbol = multiplierSymbol.Substring(0, 1);

				return multiplierSymbol;
			}
		}
		#endregion properties
		
		#region Overrides
		
		public override bool Equals(object o)
		{
			// The class is sealed, so the type check admits only Multiplier. Values are then
			// compared exactly, the same way == compares them.
			if ((object)o == null || o.GetType() != this.GetType()) return false;
			Multiplier m1 = (Multiplier)o;
			if (m1.Value != this.Value) return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override string ToString()
		{
			return this.GetStringFromMultiplier(this.Value);
		}
		#endregion Overrides
		
		#region static factory methods

		/// <summary>
		/// A readonly property to get back an all encompissing collection of multipliers
		/// </summary>
		public static MultiplierCollection MultiplierAll
		{
			get
			{
				// Built on the first read while still empty. Every later read returns the same
				// static collection object.
				if (Multiplier.multiplierAll.Count == 0) 
					Multiplier.buildAll();
				return Multiplier.multiplierAll;
			}
		}

		/// <summary>
		/// Put all of the multipliers into a collection
		/// </summary>
		private static void buildAll()
		{
			// Adds twenty entries, with NONE placed between Exa and deci.
			multiplierAll.Add(Multiplier.Deca);
			multiplierAll.Add(Multiplier.Hecta);
			multiplierAll.Add(Multiplier.Kilo);
			multiplierAll.Add(Multiplier.Mega);
			multiplierAll.Add(Multiplier.Giga);
			multiplierAll.Add(Multiplier.Tera);
			multiplierAll.Add(Multiplier.Peta);
			multiplierAll.Add(Multiplier.Exa);
			multiplierAll.Add(Multiplier.NONE);
			multiplierAll.Add(Multiplier.deci);
			multiplierAll.Add(Multiplier.centi);
			multiplierAll.Add(Multiplier.milli);
			multiplierAll.Add(Multiplier.micro);
			multiplierAll.Add(Multiplier.nano);
			multiplierAll.Add(Multiplier.pico);
			multiplierAll.Add(Multiplier.fernto);
			multiplierAll.Add(Multiplier.atto);
			multiplierAll.Add(Multiplier.Second);
			multiplierAll.Add(Multiplier.Minute);
			multiplierAll.Add(Multiplier.Hour);
		}

		/// <summary>
		/// A readonly property to get back an collection of LARGE multipliers
		/// </summary>
		public static MultiplierCollection MultiplierLarge
		{
			get
			{
				if (Multiplier.multiplierLarge.Count == 0) 
					Multiplier.buildLarge();
				return Multiplier.multiplierLarge;
			}
		}

		/// <summary>
		/// Put just the large multipliers into a collection
		/// </summary>
		private static void buildLarge()
		{
			// Holds Deca up to Exa plus NONE, nine entries.
			multiplierLarge.Add(Multiplier.Deca);
			multiplierLarge.Add(Multiplier.Hecta);
			multiplierLarge.Add(Multiplier.Kilo);
			multiplierLarge.Add(Multiplier.Mega);
			multiplierLarge.Add(Multiplier.Giga);
			multiplierLarge.Add(Multiplier.Tera);
			multiplierLarge.Add(Multiplier.Peta);
			multiplierLarge.Add(Multiplier.Exa);
			// NONE belongs to both the large and the small sets.
			multiplierLarge.Add(Multiplier.NONE);
		}

		/// <summary>
		/// A readonly property to get back an collection of SMALL multipliers
		/// </summary>
		public static MultiplierCollection MultiplierSmall
		{
			get
			{
				if (Multiplier.multiplierSmall.Count == 0) 
					Multiplier.buildSmall();
				return Multiplier.multiplierSmall;
			}
		}

		/// <summary>
		/// Put just the small multipliers into a collection
		/// </summary>
		private static void buildSmall()
		{
			// Holds NONE first, then deci down to atto, nine entries.
			multiplierSmall.Add(Multiplier.NONE);
			multiplierSmall.Add(Multiplier.deci);
			multiplierSmall.Add(Multiplier.centi);
			multiplierSmall.Add(Multiplier.milli);
			multiplierSmall.Add(Multiplier.micro);
			multiplierSmall.Add(Multiplier.nano);
			multiplierSmall.Add(Multiplier.pico);
			multiplierSmall.Add(Multiplier.fernto);
			multiplierSmall.Add(Multiplier.atto);
		}

		/// <summary>
		/// A readonly property to get back an collection of TIME multipliers
		/// </summary>
		public static MultiplierCollection MultiplierTime
		{
			get
			{
				if (Multiplier.multiplierTime.Count == 0) 
					Multiplier.buildTime();
				return Multiplier.multiplierTime;
			}
		}

		private static void buildTime()
		{
			// Second has Value 1, the same as NONE, so its Name resolves to the empty string.
			multiplierTime.Add(Multiplier.Second);
			multiplierTime.Add(Multiplier.Minute);
			multiplierTime.Add(Multiplier.Hour);
		}
		#endregion static factory methods
	}
}
