/*
 * Connector state values: open, connected or indeterminate.
 */
namespace Lannoria.Network.Connector
{
	public enum EnumState
	{
		Open, 
		Connected, 
		Indeterminate
	}
}
