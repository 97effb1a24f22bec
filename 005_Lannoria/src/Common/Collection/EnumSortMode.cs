/*
 * Declares two sort modes, Auto and Manual, with no attached behaviour.
 */
namespace Lannoria.Common.Collection
{
	public enum EnumSortMode
	{
		Auto,
		Manual
	}
}
