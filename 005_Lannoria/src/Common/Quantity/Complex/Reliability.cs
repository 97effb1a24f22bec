using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Quantity.Complex {
	
	/// <summary>
	/// Serializable holder for three MeanTimeToEvent quantities, MSBF, MTBF and MTTR, each created
	/// with Value 0 in hours. The properties have no setters, so callers adjust the returned
	/// objects in place, for example through Value.
	/// </summary>
	[Serializable]
	public class Reliability {
		private MSBF msbf = new MSBF();
		private MTBF mtbf = new MTBF();
		private MTTR mttr = new MTTR();
	
		public Reliability() {}

		public Reliability( double mtbf, double msbf, double mttr ) {
		}

		#region Properties [ MSBF | MTBF | MTTR ]

		public MSBF MSBF {
			get {
				return msbf;
			}
		}


		public MTBF MTBF {
			get {
				return mtbf;
			}
		}


		public MTTR MTTR {
			get {
				return mttr;
			}
		}
		#endregion Properties [ MSBF | MTBF | MTTR ]

		public void Print()  {
		}
	}
}
