namespace Lannoria.UILogic.Screens.Control
{
	/// <summary>
	/// Summary description for EnumState.
	/// </summary>
	public enum EnumState
	{
		/// <summary>
		/// How a control is shown: usable, greyed out, or not shown.
		/// </summary>
		ENABLED,
		DISABLED,
		HIDDEN
	}
}
