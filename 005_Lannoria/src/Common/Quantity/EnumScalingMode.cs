using System;

namespace Lannoria.Common.Quantity
{
	/// <summary>
	/// QScalingMode defines the method of scaling dictated by the 
	/// device that is being sized, or the policy used.
	/// </summary>
	[Serializable]
	public enum EnumScalingMode
	{
		/**
		 * LargeMultiplier means that the multiplier for qty is
		 * defined in terms of large numbers in the case of NetBackup
		 */

		LargeMultiplier,
		
		/** SmallMultiplier means that thte multiplier fo qty is
		  * defined in terms of small numbers in the case of BackupExec
		  */

		SmallMultiplier,

		/**
		  * Off means that the none of the multipliers apply.
		  */
		Off
	}
}
