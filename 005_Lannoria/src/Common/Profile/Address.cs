/*
 * Serializable postal address made of five strings: street, city, state, zip and country. The
 * setters store whatever they are given, null included, with no checks, and Company and Person
 * each create their own Address by default.
 */
using System;

namespace Lannoria.Common.Profile {
	[Serializable]
	public class Address {
		#region Fields

		/// <summary>
		/// All five parts start as empty strings, so a new address reads as blank text rather than
		/// null.
		/// </summary>
		private string street = string.Empty;
		private string city	= string.Empty;
		private string state = string.Empty;
		private string zip = string.Empty;
		private string country = string.Empty;

		#endregion Fields

		public Address() {
	
		}

		#region Properties

		public string Street {
			get {
				return this.street;
			}
			set {
				this.street = value;
			}
		}


		public string City {
			get {
				return this.city;
			}
			set {
				this.city = value;
			}
		}


		public string State {
			get {
				return this.state;
			}
			set {
				this.state = value;
			}
		}


		public string Zip {
			get {
				return this.zip;
			}
			set {
				this.zip = value;
			}
		}


		public string Country {
			get {
				return this.country;
			}
			set {
				this.country = value;
			}
		}

		#endregion Properties
	}
}
