/*
 * Enumerates three qualification types with fixed integer values 0, 1 and 2.
 */
using Lannoria.Common;

namespace Lannoria.Qualification
{
	public enum EnumQualificationType
  {
    NSD = 0,
    ISS = 1,
    NSS = 2,
  }
}
