/*
 * Serializable angular speed stored as a float plus a Unit tag. No conversion between units takes
 * place, so changing the unit reinterprets the same number. UnitString maps the enum names to and
 * from text, and Equals requires an identical unit and float.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Quantity.Complex {
	[Serializable]
	public class Angular {
		private float val;
		private Unit unit;
		public enum Unit {
			RotationPerMinute,
			RotationPerSecond,
			RadiansSec
		}

		public Angular(float val, Unit unit) {
			Set( val, unit );
		}

		public void Set(float val, Unit unit) {
			this.val = val;
			this.unit = unit;
		}

		public float Value {
			get {
				return val;
			}
			set {
				this.val = value;
			}
		}


		public Unit Units {
			get {
				return unit; 
			}
		}

		public string UnitString {			
			get {
				return unit.ToString();
			}
			// Null or empty text resets the unit to RotationPerMinute. Otherwise the text must
			// match an enum name exactly and case-sensitively, such as "RadiansSec", or a
			// QuantityException is thrown.
			set {
				if ( value == null || value == string.Empty ) {
					unit = Unit.RotationPerMinute;
					return;
				}
				if (Unit.RotationPerMinute.ToString().Equals(value)) {
					unit = Unit.RotationPerMinute;
				} else if (Unit.RotationPerSecond.ToString().Equals(value)) {
					unit = Unit.RotationPerSecond;
				} else if (Unit.RadiansSec.ToString().Equals(value)) {
					unit = Unit.RadiansSec;
				} else {
					throw new QuantityException("Unit not understood");
				}
			}
		}

		public void Print() {
			Trace.WriteLine("Class Angular" + string.Empty);
			Trace.WriteLine("Value" + val);
			Trace.WriteLine("Unit" + unit.ToString() );
		}

		#region Overrides
		/// <summary>
		/// base.GetType() is this object's runtime type, so only the exact same class can match.
		/// Values compare as exact floats, with no tolerance.
		/// </summary>
		public override bool Equals(object obj) {
			if (obj.GetType().Equals(base.GetType())) {
				Angular angular = (Angular)obj;
				if ( angular.unit != this.unit || angular.val != this.val) {
					return false;
				}
				return true;
			}
			return false;
		}


		public override int GetHashCode () {
			return base.GetHashCode();
		}
		#endregion Overrides
	}
}
