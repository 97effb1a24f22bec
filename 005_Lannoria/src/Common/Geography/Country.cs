/*
 * Serializable holder for a country's name, which CountryMap uses as its dictionary key; the name
 * starts empty and can be changed.
 */
using System;

namespace Lannoria.Common.Geography
{
	/// <summary>
	/// Summary description for Country.
	/// </summary>
	[Serializable]
	public class Country
	{
		private string name = string.Empty;

		public Country (string name) {
			this.name = name;
		}

		#region properties
		public string Name {
			get { 
				return 
				name; } 
			set { 
				name = value; }
		}
		#endregion

	}
}
