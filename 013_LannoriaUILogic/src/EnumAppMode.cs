namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for EnumAppMode.
	/// </summary>
	public enum EnumAppMode
	{
		/// <summary>
		/// Which way the user is working through the tool.
		/// </summary>
		Project,
		Interviewer,
		Advanced,
		CHANGE_REVISION
	}
}
