/*
 * Maps a maximum drive count to the drive step used when automated simulations are optimized,
 * seeded with nine pairs from 1 to 28 drives.
 */
using System;
using Lannoria.Collection;

namespace Lannoria.Common.Policy.Simulation
{
	/// <summary>
	/// AutomationDriveIncrements — custom mapping for maximum drive selections
	///  for automated simulations
	/// </summary>
	[Serializable]
	public class DriveIncrements : DictionaryEventBase 
	{
		public DriveIncrements() {
			Add(1,1);
			Add(2,1);
			Add(4,2);
			Add(8,4);
			Add(12,4);
			Add(16,4);
			Add(20,4);
			Add(24,8);
			Add(28,8);			
		}


		/// <summary>
		/// Walks down from maxDrives to the nearest listed count. For 10 it checks 10 and 9,
		/// reaches 8 and returns 4; 30 falls to 28 and returns 8; 0 or a negative count returns 1.
		/// </summary>
		public int Increment (int maxDrives) {			
			while ( maxDrives > 0) {
				if (Contains(maxDrives)) { 
					return this[maxDrives];
				}
				maxDrives--;
			}
			if (maxDrives <= 0) {
				return 1;
			}
			return maxDrives;
		}

		public int this[int maxDrives] {
			get { 
				return (int)Dictionary[maxDrives];
			} 
			set {
				Dictionary[maxDrives] = value;
			}
		}

		public void Add(int maxDrives, int driveIncrement) {
			Dictionary.Add(maxDrives, driveIncrement);
		}
		public void Remove(int maxDrives) {
			Dictionary.Remove(maxDrives);
		}
		public bool Contains(int maxDrives) {
			return Dictionary.Contains(maxDrives);
		}

		public override Type KeyType {
			get { return typeof(System.Int32);}
		}

		public override Type ValueType {
			get { return typeof(System.Int32);}
		}
	}
}
