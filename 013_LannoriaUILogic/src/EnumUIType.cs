namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for EnumUIType.
	/// </summary>
	public enum EnumUIType
	{
		/// <summary>
		/// The user interface technology a screen is built for.
		/// </summary>
		ASP,
		WINFORMS
	}
}
