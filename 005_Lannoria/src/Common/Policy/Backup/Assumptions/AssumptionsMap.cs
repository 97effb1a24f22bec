/*
 * Dictionary of Assumptions keyed by Name, reporting string and Assumptions as KeyType and
 * ValueType to the DictionaryEventBase base.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.Common.Policy.Backup.Assumptions {
	/// <summary>
	/// AssumptionsMap — manages a collection of Assumptions objects
	/// </summary>
	[Serializable]
	public class AssumptionsMap : DictionaryEventBase
	{		
		public Assumptions this [string key] {
			get { 
				return (Assumptions)Dictionary[key];
			}
			set { 
				Dictionary[key] = value;
			}
		}

		#region Public interface
		/// <summary>
		/// The key is taken from Name when the set is added, so renaming it later does not move the
		/// entry. Unlike CountryMap, this method has no null or existing-name check.
		/// </summary>
		public void Add(Assumptions assumptions) {
			Dictionary.Add(assumptions.Name, assumptions);
		}
		public void Remove(string key) {
				Dictionary.Remove(key);
		}
		public bool Contains(string key) {
			return Dictionary.Contains(key);
		}
		#endregion

		public override Type KeyType {
			get { return typeof(System.String);}
		}

		public override Type ValueType {
			get { return typeof(Assumptions);}
		}

	}
}
