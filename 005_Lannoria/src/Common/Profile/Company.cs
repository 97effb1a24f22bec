/*
 * Serializable company record with a name that starts as null, plus Phone and Address objects
 * created for each instance so callers can fill them in place without assigning new ones.
 */
using System;

namespace Lannoria.Common.Profile {
	[Serializable]
	public class Company {

		private string name;
		private Phone phone = new Phone();
		private Address address = new Address();

		public Company() {
		}

		public string Name {
			get {
				return this.name;
			}
			set {
				this.name = value;
			}
		}


		public Phone Phone {
			get {
				return this.phone;
			}
			set {
				this.phone = value;
			}
		}


		public Address Address {
			get {
				return this.address;
			}
			set {
				this.address = value;
			}
		}
	}
}
