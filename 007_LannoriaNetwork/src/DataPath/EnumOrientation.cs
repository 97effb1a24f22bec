/*
 * Direction of a data path: incoming, outgoing or indeterminate; int-backed.
 */
namespace Lannoria.Network.DataPath
{
	public enum EnumOrientation : int
	{
		Incoming,
		Outgoing,
		Indeterminate
	}
}
