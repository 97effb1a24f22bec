/*
 * Serializable contact record that joins a Name, a Phone and an Address with title and company
 * strings. Each nested object is created for each instance, so parts can be set directly, as in
 * person.Name.First, without assigning a new object first. Company here is a plain string, not a
 * Company object, and any setter can replace a nested object, null included.
 */
using System;

namespace Lannoria.Common.Profile {
	[Serializable]
	public class Person {
		#region Fields
		
		private Name name = new Name();
		private string title = string.Empty;
		private Phone phone = new Phone();
		private Address address = new Address();
		private string company = string.Empty;

		#endregion Fields
		
		public Person() {	
		}

		#region Properties

		public Name Name {
			get {
				return this.name;
			}
			set {
				this.name = value;
			}
		}


		public string Title {
			get {
				return this.title;
			}
			set {
				this.title = value;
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


		public string Company {
			get {
				return this.company;
			}
			set {
				this.company = value;
			}
		}

		#endregion Properties
	}
}
