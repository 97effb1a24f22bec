namespace Lannoria.Common.Geography
{
/// <summary>
	/// Summary description for ManagerCountry.
	/// </summary>
	public class ManagerCountry
	{
		/// <summary>
		/// Empty type with no members.
		/// </summary>
		public ManagerCountry()
		{
		}
	}
}
