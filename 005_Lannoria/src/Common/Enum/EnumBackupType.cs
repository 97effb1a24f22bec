/*
 * Declares four serializable backup kinds: full, partial, incremental and differential.
 */
using System;

namespace Lannoria.Common.Enum	
{
	[Serializable]
	public enum EnumBackupType
	{
		Full,
		Partial,
		Incremental,
		Differential
	}
}
