/*
 * Defines two StorageDevice kinds, SubSystem and AutoLoader, which consist mostly of public
 * fields. SubSystem carries limits for drives and cartridges along with drive, interface and
 * accessory descriptions. AutoLoader fills the capacity object it shares with StorageDevice the
 * first time Capacity is read.
 */
using System;

namespace Lannoria.Product.Definition
{
	namespace Storage
	{


		#region SubSystem
		[Serializable()]
		public class SubSystem : StorageDevice
		{
			public int MaxDrives;
			public int MinDrives;

			public int MaxCartridges;
			public int MinCartridges;

			public Drives_SubSystem Drives = new Drives_SubSystem();

			public InterfaceType InterfaceType = new InterfaceType();
		
			public AccessoriesType AccessoriesType = new AccessoriesType();

			public SubSystem()
			{
			}

			public override void Print()
			{
				base.Print();
			}
		}
		#endregion

		#region AutoLoader
		[Serializable()]
		public class AutoLoader: StorageDevice
		{

			#region Private Variables
			private bool isInitializedCapacity = false;
			#endregion

			#region Public Variables

			public AutomationType Drive = new AutomationType();

			public System.Collections.Specialized.StringCollection hba = new System.Collections.Specialized.StringCollection();
 
			public bool CleaningCatridge;

			public InterfaceType InterfaceType = new InterfaceType();

			public uint MaxCatridges;

			public uint InstallationHeight;

			public AccessoriesType AccessoriesType = new AccessoriesType();
			#endregion

			public AutoLoader():base()
			{

			}

			/// <summary>
			/// Calculates capacity once from MaxCatridges through Drive.DetermineCapacity. Set
			/// MaxCatridges and Drive before the first read, because the flag prevents any later
			/// recalculation.
			/// </summary>
			public override Lannoria.Common.Quantity.Data Capacity
			{
				get
				{
					if (isInitializedCapacity == false)
					{
						// With MaxCatridges set to 8, this stores Drive.DetermineCapacity(8) into
						// base.Capacity.Normalized.
						base.Capacity.Normalized = Drive.DetermineCapacity((int)MaxCatridges);
						isInitializedCapacity = true;
					}
					return base.Capacity;
				}
			}

			public override void Print()
			{
				base.Print ();
			}
		}
		#endregion
	}
}
