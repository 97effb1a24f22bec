/*
 * Quantity for durations whose Value defaults to the Second multiplier. The arithmetic operators
 * work on Normalized and return a new Time built through the seconds constructor. == goes through
 * Base.Equals with its percentage tolerance, while < and > compare Normalized exactly.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Quantity {

	[Serializable]
	public class Time : Base {
		public Time():base(0,  Multiplier.Second) {}
		public Time(double val) : base(val, Multiplier.Second){}
		public Time(double val, Multiplier multiplier):base(val, multiplier){}
		public Time(double val,string multiplier): base(val, multiplier){}

		public override string UnitName  {
			get {
				// An empty multiplier name falls back to "sec", and an empty symbol below falls
				// back to "s".
				string name = this.Multiplier.Name;
				if (name == null || name == string.Empty)
					return "sec";
				return name;
			}
		}
		
		public override string UnitSymbol 
		{
			get {
				string symbol = this.Multiplier.Symbol;
				if (symbol == null || symbol == string.Empty)
					return "s";
				return symbol;
			}
		}

		#region Overriden Operators
		public static Time operator + (Time t1,Time t2) {
			// The result's Value is the Normalized sum with Multiplier.Second, whatever
			// multipliers the operands had: Time(2) + Time(3) gives Time(5).
			return new Time(t1.Normalized + t2.Normalized);
		}

		public static Time operator - (Time t1,Time t2) {
			return new Time(t1.Normalized - t2.Normalized);
		}

		public static Time operator / (Time t1,Time t2) {
			return new Time(t1.Normalized / t2.Normalized);
		}

		public static Time operator * (Time t1,Time t2) {
			return new Time(t1.Normalized * t2.Normalized);
		}
		
		public static bool operator == (Time t1, Time t2) 
		{
			// Casting to object gives reference comparison, so these null checks don't call this
			// operator again.
			if ( (object)t1 == null && (object)t2 == null ) {
				return true;
			}
			if ( (object)t1 == null || (object)t2 == null ) {
				return false;
			}
			if (!t1.Equals(t2)) {
				return false;
			}
			return true;
		}


		public static bool operator != ( Time t1, Time t2 ) 
		{
			if (t1 == t2) {
				return false;
			}
			return true;
		}


		public static bool operator > (Time t1, Time t2) {
			// A plain comparison of Normalized, without the tolerance that == uses.
			if ( t1.Normalized > t2.Normalized ) {
				return true;
			}
			return false;
		}


		public static bool operator < (Time t1, Time t2) 
		{
			if ( t1.Normalized < t2.Normalized ) {
				return true;
			}
			return false;
		}


		public override bool Equals(object obj) {
			return base.Equals(obj);
		}
	
		public override int GetHashCode () {
			return base.GetHashCode();
		}
		#endregion Overriden Operators
	}
}
