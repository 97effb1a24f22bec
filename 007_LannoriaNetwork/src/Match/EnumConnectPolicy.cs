/*
 * Two connect policies, Full and Partial, in the Match namespace.
 */
namespace Lannoria.Network.Match
{
	public enum EnumConnectPolicy
		{
			Full,
			Partial
		}
}
