/*
 * Serializable personal name split into first, middle and last parts. Each part starts as an empty
 * string and the setters accept any value without checks; Person creates one by default.
 */
using System;

namespace Lannoria.Common.Profile {
	[Serializable]
	public class Name {
		#region Fields
		
		private string first = string.Empty;
		private string middle = string.Empty;
		private string last = string.Empty;

		#endregion Fields

		public Name() {	
		}

		#region Properties

		public string First {
			get {
				return this.first;
			}
			set {
				this.first = value;
			}
		}


		public string Middle {
			get {
				return this.middle;
			}
			set {
				this.middle = value;
			}
		}


		public string Last {
			get {
				return this.last;
			}
			set {
				this.last = value;
			}
		}
		#endregion Properties
	}
}
