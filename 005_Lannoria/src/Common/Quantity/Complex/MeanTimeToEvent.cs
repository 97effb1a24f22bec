/*
 * Time quantities whose Value is counted with the Hour multiplier by default, each with a fixed
 * unit name and symbol. The three subclasses differ only in those strings and in the name under
 * which they expose AverageEventRate.
 */
using System;

namespace Lannoria.Common.Quantity.Complex {

	#region MeanTimeToEvent
	[Serializable]
	public class MeanTimeToEvent : Time {
		public MeanTimeToEvent() : base(0, Multiplier.Hour) {}
		public MeanTimeToEvent(double val) : base(val, Multiplier.Hour){}
		
		protected double AverageEventRate {
			get {
				// 365*24 is the int 8760, divided as a double by Normalized: a Normalized of 876
				// gives 10, and the default zero gives positive infinity.
				return 365*24 / this.Normalized;
			}
		}

		public override string UnitName {
			get {
				return "MTTEvent";
			}
		}
		
		/// <summary>
		/// Overrides Time's symbol, which echoes the multiplier's own symbol; ToString appends this
		/// text after the multiplier symbol.
		/// </summary>
		public override string UnitSymbol {
			get {
				return "MTTEvent";
			}
		}
	}
	#endregion MeanTimeToEvent

	#region MSBF
	[Serializable]
	public class MSBF : MeanTimeToEvent {
		public MSBF() : base() {}
		public MSBF(double val) : base(val){}
		public double ASR {
			get { return this.AverageEventRate; }
		}

		public override string UnitName {
			get {
				return "MSBF";
			}
		}
		public override string UnitSymbol {
			get {
				return "[MSBF]";
			}
		}
	}
	#endregion MSBF

	#region MTBF
	[Serializable]
	public class MTBF : MeanTimeToEvent {
		public MTBF() : base() {}
		public MTBF(double val) : base(  val )  {}
		public double AFR {
			get { return this.AverageEventRate; }
		}

		public override string UnitName {
			get {
				return "MTBF";
			}
		}
		public override string UnitSymbol {
			get {
				return "[MTBF]";
			}
		}
	}
	#endregion MTBF

	#region MTTR
	[Serializable]
	public class MTTR : MeanTimeToEvent {
		public MTTR() : base() {}
		public MTTR(double val) : base( val ) {}
		public double ATTR {
			get { return this.AverageEventRate; }
		}

		public override string UnitName {
			get {
				return "MTTR";
			}
		}
		public override string UnitSymbol {
			get {
				return "[MTTR]";
			}
		}
	}
	#endregion MTTR
}
