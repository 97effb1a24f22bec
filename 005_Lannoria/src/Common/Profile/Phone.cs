/*
 * Serializable phone number kept as five separate strings: dial prefix, country code, city code,
 * number and extension. No formatting or validation takes place. AreaCode goes through the
 * CityCode property, so both names read and write the same stored field.
 */
using System;

namespace Lannoria.Common.Profile {
	[Serializable]
	public class Phone {
		#region Fields	
	
		/// <summary>
		/// Empty defaults mean parts that were never set read as blank text rather than null.
		/// </summary>
		private string dialPrefix = string.Empty;
		private string cityCode = string.Empty;
		private string countryCode = string.Empty;
		private string number = string.Empty;
		private string extension = string.Empty;

		#endregion Fields
		
		public Phone() {
		}

		#region Properties

		public string DialPrefix {
			get {
				return this.dialPrefix;
			}
			set {
				this.dialPrefix = value;
			}
		}

		public string CityCode {
			get {
				return this.cityCode;
			}
			set {
				this.cityCode = value;
			}
		}

		public string CountryCode {
			get {
				return this.countryCode;
			}
			set {
				this.countryCode = value;
			}
		}

		public string Number {
			get {
				return this.number;
			}
			set {
				this.number = value;
			}
		}

		/// <summary>
		/// Synonime for CityCode
		/// </summary>
		public string AreaCode {
			get {
				return this.CityCode;
			}
			set {
				this.CityCode = value;
			}
		}


		public string Extension {
			get {
				return this.extension;
			}
			set {
				this.extension = value;
			}
		}

		#endregion Properties 
	}
}
