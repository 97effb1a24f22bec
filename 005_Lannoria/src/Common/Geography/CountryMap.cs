/*
 * Keeps Country objects in a serializable dictionary keyed by each Name as it was when added; Add
 * ignores null and any name already present.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.Common.Geography
{
	/// <summary>
	/// Summary description for CountryMap.
	/// </summary>
	[Serializable]
	public class CountryMap : DictionaryEventBase
	{
		public Country this [string key] {
			get { return (Country)Dictionary[key];}
			set { Dictionary[key] = value;}
		}

		#region Public interface
		public void Add(Country country) {
			if (country == null) return;
			if (!Dictionary.Contains(country.Name)) 
				Dictionary.Add(country.Name, country);
		}
		/// <summary>
		/// Removal looks up the current Name, so a country renamed after Add stays under its old
		/// key.
		/// </summary>
		public void Remove(Country country) {
			if (country == null) return;
			Dictionary.Remove(country.Name);
		}
		public bool Contains(Country country) {
			if (country == null) return false;
			return Dictionary.Contains(country.Name);
		}
		#endregion
	}
}
