/*
 * Declares three serializable enums for backup set rotation, media set rotation and placement
 * mode.
 */
using System;

namespace Lannoria.Common.Policy.Backup
{
	[Serializable]
	public enum EnumBackupSetRotation
	{
		Archive,
		Count
	}

	[Serializable]
	public enum EnumMediaSetRotation
	{
		All,
		Count
	}

	[Serializable]
	public enum EnumModePlacement
	{
		Append,
		New
	}
}
