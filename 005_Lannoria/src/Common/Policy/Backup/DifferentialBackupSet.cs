/*
 * Rotation setting for differential sets; Count reads as int.MaxValue in All mode, which is the
 * default.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// DifferentialBackupSet
	/// </summary>
	[Serializable]
	public class DifferentialBackupSet
	{
		private EnumMediaSetRotation rotationMode = EnumMediaSetRotation.All;
		private int count = 0;

		public EnumMediaSetRotation RotationMode {
			get { return rotationMode;}
			set { rotationMode = value;}
		}

		/// <summary>
		/// In All mode the stored count is kept but hidden: after Count = 3 it reads int.MaxValue,
		/// and it reads 3 again once another mode is chosen.
		/// </summary>
		public int Count {
			get { 
				if (RotationMode == EnumMediaSetRotation.All) return int.MaxValue;
				return count;
			}
			set { count = value;}
		}

		public void StateSnapshot () {
			Trace.WriteLine(this.GetType().Name, TraceLevel.Verbose);
			Trace.WriteLine("\tRotation Mode " + RotationMode.ToString(), TraceLevel.Verbose);
			Trace.WriteLine("\tCount : " + Count,TraceLevel.Verbose);
		}
	}
}
