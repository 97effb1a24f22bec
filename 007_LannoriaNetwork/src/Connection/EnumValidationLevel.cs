/*
 * Levels at which a connection check is made: physical, protocol or gender.
 */
namespace Lannoria.Network.Connection
{
	public enum EnumValidationLevel
	{
		Physical, Protocol, Gender
	}
}
