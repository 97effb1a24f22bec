/*
 * Rotation setting for full sets; Count reads int.MaxValue while the mode is Archive, which is the
 * default.
 */
using System;
using Lannoria.Diagnostics;

namespace Lannoria.Common.Policy.Backup
{
	/// <summary>
	/// FullBackupSet
	/// </summary>
	[Serializable]
	public class FullBackupSet
	{
		private EnumBackupSetRotation rotationMode = EnumBackupSetRotation.Archive;
		private int count = 0;

		public EnumBackupSetRotation RotationMode {
			get { return rotationMode;}
			set { rotationMode = value;}
		}

		/// <summary>
		/// Any other mode returns the stored count, which starts at 0, so leaving Archive without
		/// setting Count reports 0.
		/// </summary>
		public int Count {
			get { 
				if (RotationMode == EnumBackupSetRotation.Archive) return int.MaxValue;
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
