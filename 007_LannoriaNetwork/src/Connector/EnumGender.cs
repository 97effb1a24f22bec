/*
 * Connector gender values, with NA where gender does not apply.
 */
namespace Lannoria.Network.Connector
{
	public enum EnumGender
	{
		Male,
		Female,
		NA
	}
}
