namespace Lannoria.UILogic
{
	/// <summary>
	/// Summary description for EnumEvents.
	/// </summary>
	public enum EnumEvents
	{
		/// <summary>
		/// Direction of a server event.
		/// </summary>
		server_back,
		server_front,
	}
}
