/*
 * Binds the edit screen for one external array to its RAIDNode, turning each field into a UIData
 * for display and copying edited UIData back into the node. Most getters look up the array's RAID
 * definition by product type name in the shared ManagerRAID. Capacity, growth and workload are
 * read from and written to the first volume of the array only. The interface choice is kept as a
 * string in this object between a getter and a setter. The title is built from the cached name, so
 * the name property has to be read or set before the title.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Manager.Storage.RAID;
using Lannoria.Product.Definition.Storage;
using Lannoria.Network.Node.Device.Chip;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Workload;
using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;

namespace Lannoria.UILogic.Transporter
{
	public class ExternalArrayScreenData :Transporter_
	{
		/// <summary>
		/// The array node being edited; every property reads or writes it, so it must be set before
		/// any property is used.
		/// </summary>
		public RAIDNode externalArray = null;
		public int selectedArrayTypeIndex;
		public int selectedModeIndex;
		public int selWorkLoadIndex;
		public int selInterfaceIndex;
		/// <summary>
		/// Interface name the user last picked; it starts empty and only the interface setter
		/// changes it.
		/// </summary>
		string selInterface = string.Empty;

		public UIData externalArrayPageUiData = new UIData();
		public UIData externalArrayPageNameUiData = new UIData();
		public UIData externalArrayPageModelUiData = new UIData();
		public UIData externalArrayPageCapacityUiData = new UIData();
		public UIData externalArrayPageDiskConfigUiData = new UIData();
		public UIData externalArrayPageAnlGrowthUiData = new UIData();
		public UIData externalArrayPageWorkLoadUiData = new UIData();
		public UIData externalArrayPageInterfaceUiData = new UIData();
		public UIData externalArrayPageDiskShrdCompUiData = new UIData();
		public UIData externalArrayPageRmtUsrPrcntDiskBwUiData = new UIData();
		public UIData externalArrayNodeIDUiData = new UIData();
		public UIData externalArrayPageConfiguration = new UIData();
		public UIData externalArrayMaxCapacityGBUiData = new UIData();
		public ExternalArrayScreenData()
		{
			
		}
		#region Property datactrtxtArrayName

		/// <summary>
		/// Shadows the base property so that this screen's name binding is used.
		/// </summary>
		public new UIData datactrtxtArrayName
		{
			get
			{
				externalArrayPageNameUiData.format = EnumDataFormat.DF_STRING;
                // A null or empty name shows the fixed text "External Array" instead of a blank
                // field.
                if (string.Empty == this.externalArray.Name || this.externalArray.Name == null)
                {
                    externalArrayPageNameUiData.stringData = "External Array";
                }
                else
                {
                    externalArrayPageNameUiData.stringData = this.externalArray.Name;
                }
				return externalArrayPageNameUiData;
			}
			set
			{
				// The incoming UIData is copied into the cached instance first, and the node name
				// is then taken from the cached copy.
				externalArrayPageNameUiData.Copy(value);
				this.externalArray.Name = externalArrayPageNameUiData.stringData;
			}
		}
		#endregion
		#region Property datactrddlDiskConfig
		/// <summary>
		/// Handle DiskConfiguration
		/// </summary>
		public UIData datactrddlDiskConfig
		{
			get
			{
				externalArrayPageDiskConfigUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				externalArrayPageDiskConfigUiData.drpdwnLstData.Items.Clear();
				externalArrayPageDiskConfigUiData.drpdwnLstData.DataArray.Clear();
				// The selection defaults to the first entry when no definition matches.
				int selectedIndex = 0;
				string pdefName = string.Empty;
				// Without a definition the type name stays empty and the loop below adopts the
				// first listed type name instead.
				if (null != this.externalArray.DeviceDefinition)
				{
					RAID pRAID = this.externalArray.DeviceDefinition;
					pdefName = pRAID.ProductType.Name;
				}
				ManagerRAID pRAidMgr = Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerRAID;
				int iCnt = 0;
				// Builds the list in ManagerRAID order, pairing each display name in Items with
				// its RAID object at the same index in DataArray.
				foreach (RAID item in pRAidMgr)
				{
					externalArrayPageDiskConfigUiData.drpdwnLstData.Items.Add(item.ProductType.DisplayName);
					externalArrayPageDiskConfigUiData.drpdwnLstData.DataArray.Add(item);
					// Example: with types A, B and C and a definition of type B, selectedIndex
					// becomes 1; with no definition, pdefName becomes A and the selection stays 0
					// unless a later item also has type name A.
					if (string.Empty != pdefName)
					{
						if (pdefName.Equals(item.ProductType.Name))
						{
							selectedIndex = iCnt;
						}
					}
					else
					{
						pdefName = item.ProductType.Name;
					}
					iCnt++;
				}
				externalArrayPageDiskConfigUiData.drpdwnLstData.SelectedIndex = selectedIndex;
                // Reading this property also writes the chosen definition back to the node, so an
                // array without a definition gets the first listed one as soon as the dropdown is
                // shown.
                this.externalArray.DeviceDefinition = (RAID)externalArrayPageDiskConfigUiData.drpdwnLstData.DataArray[selectedIndex];
				// The definition is taken from DataArray before Sort runs.
				externalArrayPageDiskConfigUiData.drpdwnLstData.Sort();
				return externalArrayPageDiskConfigUiData;
			}
			set
			{
				externalArrayPageDiskConfigUiData.Copy(value);
				if (-1 != externalArrayPageDiskConfigUiData.drpdwnLstData.SelectedIndex)
				{
					// The setter resolves the chosen object through DataArray by index rather than
					// by display text, relying on the index pairing the getter built.
					Device pDev = (Device)externalArrayPageDiskConfigUiData.drpdwnLstData.DataArray[externalArrayPageDiskConfigUiData.drpdwnLstData.SelectedIndex];
                    this.externalArray.DeviceDefinition = (RAID)pDev;
				}
			}
		}
		#endregion
		#region Property datactrtxtArrayCapacity
		/// <summary>
		/// Handle RAID DiskSpace
		/// </summary>
		public new UIData datactrtxtArrayCapacity
		{
			// Reports the usable capacity in gigabytes as the smaller of the definition's capacity
			// and the first volume's used size.
			get
			{
				externalArrayPageCapacityUiData.format = EnumDataFormat.DF_FLOAT;
				string definitionName = string.Empty;
				if (null != this.externalArray.DeviceDefinition)
				{
					RAID pRAID = this.externalArray.DeviceDefinition;
					definitionName = pRAID.ProductType.Name;
				}
				//Find and return the RAID Diskdefinition 
				ManagerRAID pRAidMgr = Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerRAID;
				// The definition is looked up again in ManagerRAID by product type name, so an
				// empty name or an unknown type gives null and the fallback below.
				RAID pDef = (RAID)pRAidMgr[definitionName];
				//Set the Default as 200GB 
				if (null == pDef)
				{
					externalArrayPageCapacityUiData.floatData = 200.0f;
				}
				else
				{
                    // Both branches break, so only the first volume is compared; with no volumes
                    // floatData keeps whatever it held before. Example: a definition of 1000 GB
                    // with 250 GB used gives 250; with 1500 GB used it gives 1000.
                    foreach (VolumeNode item in this.externalArray.Volumes)
                    {
                        //Find the RAIDController and its Available Volumes
                        // And iterate in each Volumes and find the VolumeNode
                        if (pDef.Capacity.Normalized > item.UsedSize.Normalized)
                        {
                            // The multiplier is switched to Giga only to read Value in gigabytes
                            // and is restored afterwards, so the volume keeps its own unit.
                            Multiplier m = item.UsedSize.Multiplier;
                            item.UsedSize.Multiplier = Multiplier.Giga;
                            externalArrayPageCapacityUiData.floatData = (float)item.UsedSize.Value;
                            item.UsedSize.Multiplier = m;
                            break;
                        }
                        else
                        {
                            // Same temporary switch on the definition's capacity, restored
                            // afterwards so the shared definition keeps its unit.
                            Multiplier m = pDef.Capacity.Multiplier;
                            pDef.Capacity.Multiplier = Multiplier.Giga;
                            externalArrayPageCapacityUiData.floatData = (float)pDef.Capacity.Value;
                            pDef.Capacity.Multiplier = m;
                            break;
                        }
                    }
				}
				return externalArrayPageCapacityUiData;
			}
			set
			{
				// The edited number is taken as gigabytes and written to the first volume only,
				// because the loop breaks after one pass.
				externalArrayPageCapacityUiData.Copy(value);
				//Find the RAIDController and its Available Volumes
				// And iterate in each Volumes and find the VolumeNode
                foreach (VolumeNode item in this.externalArray.Volumes)
                {
                    Data dt = null;
                    if (item != null)
                    {
                        // The value is built with the Giga multiplier's name as its unit, so 250
                        // is stored as 250 GB.
                        dt = new Data((double)externalArrayPageCapacityUiData.floatData, Multiplier.Giga.ToString());
                    }
                    else
                    {
                        dt = new Data(0.0);
                    }
                    // Both the normalized amount and the multiplier are copied, so the volume then
                    // holds the value in gigabytes.
                    item.UsedSize.Normalized = dt.Normalized;
                    item.UsedSize.Multiplier = dt.Multiplier;
                    break;
                }
			}
		}
		#endregion
		#region Property datactrtxtGblAnnGrowth
		/// <summary>
		/// Handle GlobalAnnGrowth
		/// </summary>
		public new UIData datactrtxtGblAnnGrowth
		{
			get
			{
				externalArrayPageAnlGrowthUiData.format = EnumDataFormat.DF_FLOAT;
				// Reset to 0 first, so an array with no volumes, or a null first volume, shows 0.
				externalArrayPageAnlGrowthUiData.floatData = 0.0f;
				//Find the RAIDController and its Available Volumes
				// And iterate in each Volumes and find the VolumeNode
                foreach (VolumeNode item in this.externalArray.Volumes)
                {
                    if (item == null)
                    {
                        break;
                    }
                    // Shows the first volume's normalized annual growth rate.
                    externalArrayPageAnlGrowthUiData.floatData = (float)item.GrowthRateAnnual.Normalized;
                    break;
                }
				return externalArrayPageAnlGrowthUiData;
			}
			set
			{
				// The edited rate is stored on the first volume only, as a unitless Data.
				externalArrayPageAnlGrowthUiData.Copy(value);
				//Find the RAIDController and its Available Volumes
				// And iterate in each Volumes and find the VolumeNode
                foreach (VolumeNode item in this.externalArray.Volumes)
                {
                    if (item != null)
                    {
                        item.GrowthRateAnnual = new Data((double)externalArrayPageAnlGrowthUiData.floatData);
                        break;
                    }
                    else
                    {
                        item.GrowthRateAnnual = new Data(0.0);
                        break;
                    }
                }
			}
		}
		#endregion
		#region Property datactrddlWorkload
		
		/// <summary>
		/// Handle Workload
		/// </summary>
		public new UIData datactrddlWorkload
		{
			get
			{
				externalArrayPageWorkLoadUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				externalArrayPageWorkLoadUiData.drpdwnLstData.Items.Clear();
				externalArrayPageWorkLoadUiData.drpdwnLstData.DataArray.Clear();
				//Write down the Dropdown item strings
				externalArrayPageWorkLoadUiData.drpdwnLstData.Items.Add("Database (2:1 compression)");
				externalArrayPageWorkLoadUiData.drpdwnLstData.Items.Add("File/Print (1.5:1 compression)");
				externalArrayPageWorkLoadUiData.drpdwnLstData.Items.Add("Images (1:1 compression)");
				externalArrayPageWorkLoadUiData.drpdwnLstData.Items.Add("Others (1.5:1 compression)");

				//Bind the Enum data to the combobox's dataarray
				externalArrayPageWorkLoadUiData.drpdwnLstData.DataArray.Add(EnumWorkload.Database.ToString());
				externalArrayPageWorkLoadUiData.drpdwnLstData.DataArray.Add(EnumWorkload.FileAndPrint.ToString());
				externalArrayPageWorkLoadUiData.drpdwnLstData.DataArray.Add(EnumWorkload.Image.ToString());
				externalArrayPageWorkLoadUiData.drpdwnLstData.DataArray.Add(EnumWorkload.Other.ToString());

				// The current workload comes from the first volume; with no volumes it stays empty
				// and nothing is selected.
				string pdefName = string.Empty;
                foreach (VolumeNode item in this.externalArray.Volumes)
                {
                    pdefName = item.WorkLoad.Type.ToString();
                    break;
                }
				// Stays -1 when the first volume's workload name matches none of the four enum
				// names.
				int selectedIndex = -1;
				int count = 0;
				foreach (string item in externalArrayPageWorkLoadUiData.drpdwnLstData.DataArray)
				{
					if (pdefName.Equals(item))
					{
						selectedIndex = count;
						break;
					}
					count++;
				}
				externalArrayPageWorkLoadUiData.drpdwnLstData.SelectedIndex = selectedIndex;
				// SelectedIndex is set from the unsorted order before Sort runs.
				externalArrayPageWorkLoadUiData.drpdwnLstData.Sort();
				return externalArrayPageWorkLoadUiData;
			}
			set
			{
				externalArrayPageWorkLoadUiData.Copy(value);
				// The selection is only applied when there is a chosen index and the selected text
				// is not empty.
				if (-1 != externalArrayPageWorkLoadUiData.drpdwnLstData.SelectedIndex 
					&& string.Empty != externalArrayPageWorkLoadUiData.drpdwnLstData.SelectedItem)
				{
					//Determine the Enum Value from the selectedIndex
					string selectedString = externalArrayPageWorkLoadUiData.drpdwnLstData.DataArray[externalArrayPageWorkLoadUiData.drpdwnLstData.SelectedIndex].ToString();
					// The enum is parsed from the stored enum name, not the display text, and the
					// parse ignores case.
					EnumWorkload pWorkLoad = (EnumWorkload)EnumWorkload.Parse(typeof(EnumWorkload), selectedString, true);
					// A new WorkloadNode bound to this array replaces the workload on the first
					// volume only.
					WorkloadNode pWL = new WorkloadNode(pWorkLoad, this.externalArray);

					//Find the RAIDController and its Available Volumes
					// And iterate in each Volumes and find the VolumeNode
                    foreach (VolumeNode item in this.externalArray.Volumes)
                    {
                        item.WorkLoad = pWL;
                        break;
                    }
				}
			}
		}
		#endregion
		#region Property datactrddlInterface
		/// <summary>
		/// Handle datactrddlInterface
		/// </summary>
		public new UIData datactrddlInterface
		{
			get
			{
				externalArrayPageInterfaceUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				externalArrayPageInterfaceUiData.drpdwnLstData.Items.Clear();
				externalArrayPageInterfaceUiData.drpdwnLstData.DataArray.Clear();

				// The interface options come from the external connector definitions of the
				// array's RAID type.
				string pdefName = string.Empty;
				if (null != this.externalArray.DeviceDefinition)
				{
					RAID pRAID = this.externalArray.DeviceDefinition;
					pdefName = pRAID.ProductType.Name;
				}
				// With no definition the lookup uses an empty name, and a null result leaves the
				// list empty.
				RAID pRAIDNode = (RAID)Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerRAID[pdefName];

				// Stays -1 when there is no definition or it has no connector definitions.
				externalArrayPageInterfaceUiData.drpdwnLstData.SelectedIndex = -1;
				int selectedIndex = -1;
				int iCnt = 0;
				if (null != pRAIDNode && 0 < pRAIDNode.ExternalInterface.Defs.Count)
				{
					foreach (ConnectorDefinition item in pRAIDNode.ExternalInterface.Defs)
					{
						externalArrayPageInterfaceUiData.drpdwnLstData.Items.Add(item.Type);
						externalArrayPageInterfaceUiData.drpdwnLstData.DataArray.Add(item.Type);
						// Matches the remembered interface name; if it appears more than once, the
						// last match wins.
						if (selInterface.Equals(item.Type.ToString()))
						{
							selectedIndex = iCnt;
						}
						iCnt++;
					}
					// When the remembered name is absent, or nothing has been picked yet, the
					// first option is selected, but selInterface is not updated until the setter
					// runs.
					if (-1 == selectedIndex && 0 < externalArrayPageInterfaceUiData.drpdwnLstData.Items.Count)
					{
						externalArrayPageInterfaceUiData.drpdwnLstData.SelectedIndex = 0;
					}
					else
					{
						externalArrayPageInterfaceUiData.drpdwnLstData.SelectedIndex = selectedIndex;
					}
				}
				externalArrayPageInterfaceUiData.drpdwnLstData.Sort();
				return externalArrayPageInterfaceUiData;
			}
			set
			{
				externalArrayPageInterfaceUiData.Copy(value);
				// A reply with no selection keeps the remembered interface.
				if (-1 != externalArrayPageInterfaceUiData.drpdwnLstData.SelectedIndex)
				{
					// The remembered value is the text at the chosen index in Items.
					this.selInterface = externalArrayPageInterfaceUiData.drpdwnLstData.Items[externalArrayPageInterfaceUiData.drpdwnLstData.SelectedIndex];
				}
			}
		}
		#endregion
		#region Property datactrchkDiskSharedByComp
		/// <summary>
		/// Handle datactrchkDiskSharedByComp
		/// </summary>
		public new UIData datactrchkDiskSharedByComp
		{
			get
			{
				externalArrayPageDiskShrdCompUiData.format = EnumDataFormat.DF_BOOL;
                // Passes the array's IsShared flag straight through as a checkbox value; the
                // setter writes it back.
                externalArrayPageDiskShrdCompUiData.boolData = this.externalArray.IsShared;
				return externalArrayPageDiskShrdCompUiData;
			}
			set
			{
				externalArrayPageDiskShrdCompUiData.Copy(value);
                this.externalArray.IsShared = externalArrayPageDiskShrdCompUiData.boolData;
			}
		}
		#endregion
		#region Property datactrtxtRmtUsrPrcntDiskBw
		/// <summary>
		/// Handle ExternalArray.AverageUsage
		/// </summary>
		public new UIData datactrtxtRmtUsrPrcntDiskBw
		{
			get
			{
                // Any exception is written to the trace, and the UIData is returned holding
                // whatever it had before the failure.
                try
                {
                    externalArrayPageRmtUsrPrcntDiskBwUiData.format = EnumDataFormat.DF_FLOAT;
                    string definitionName = string.Empty;
                    if (null != this.externalArray.DeviceDefinition)
                    {
                        RAID pRAID = this.externalArray.DeviceDefinition;
                        definitionName = pRAID.ProductType.Name;
                    }
                    //Find and return the RAID Diskdefinition 
                    ManagerRAID pRAidMgr = Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerRAID;
                    RAID pDef = (RAID)pRAidMgr[definitionName];

                    // Shows the normalized average usage.
                    externalArrayPageRmtUsrPrcntDiskBwUiData.floatData = (float)this.externalArray.AverageUsage.Normalized;
                }
                catch (Exception err)
                {
                    Diagnostics.Trace.WriteLine("Exception in Class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(err.Message);
                }
				return externalArrayPageRmtUsrPrcntDiskBwUiData;
			}
			set
			{
				externalArrayPageRmtUsrPrcntDiskBwUiData.Copy(value);
                // The edited value is stored normalized, as the getter reads it back.
                Bandwidth bw = new Bandwidth ((double)externalArrayPageRmtUsrPrcntDiskBwUiData.floatData);
                // The new Bandwidth object replaces the node's AverageUsage.
                this.externalArray.AverageUsage = bw;
			}
		}
		#endregion
		#region Property datactrhidNodeID
		/// <summary>
		/// Handle datactrhidNodeID
		/// </summary>
		public new UIData datactrhidNodeID
		{
			get
			{
                try
                {
                    externalArrayNodeIDUiData.format = EnumDataFormat.DF_STRING;
                    // The array's GUID identifies the node; on an exception the previous string is
                    // returned after the trace output.
                    externalArrayNodeIDUiData.stringData = this.externalArray.GUID.ToString();
                }
                catch (Exception err)
                {
                    Diagnostics.Trace.WriteLine("Exception in Class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(err.Message);
                }
				return externalArrayNodeIDUiData;
			}
		}
		#endregion

		#region Property datactrConfiguration
		public new UIData datactrConfiguration
		{
			get
			{
				externalArrayPageConfiguration.format = EnumDataFormat.DF_DROPDOWNLIST;
				externalArrayPageConfiguration.drpdwnLstData.Items.Clear();
				// Stays -1 when no definition is set or the controller's configuration matches no
				// enum name.
				int selectedIndex = -1;
				string ngroupName = string.Empty;
                // The controller configuration is read only when a RAID definition exists.
                if (null != this.externalArray.DeviceDefinition)
                {
                    ngroupName = this.externalArray.RAIDController.Config.ToString();
                }
				// Every name of EnumDiskConfig is offered, in the enum's declared order.
				string[] pList = Enum.GetNames(typeof(StorageControllerChip.EnumDiskConfig));
				foreach (string item in pList)
				{
					externalArrayPageConfiguration.drpdwnLstData.Items.Add(item);
				}
				int iCnt = 0;
				foreach (string item in externalArrayPageConfiguration.drpdwnLstData.Items)
				{
					if (ngroupName.Equals(item))
					{
						selectedIndex = iCnt;
						break;
					}
					iCnt++;
				}
				// SelectedIndex refers to the order before Sort runs.
				externalArrayPageConfiguration.drpdwnLstData.SelectedIndex = selectedIndex;
				externalArrayPageConfiguration.drpdwnLstData.Sort();
				return externalArrayPageConfiguration;
			}
			set
			{
				externalArrayPageConfiguration.Copy(value);
				if (-1 != externalArrayPageConfiguration.drpdwnLstData.SelectedIndex)
				{
					// The chosen entry is looked up by index in Items, and its text is parsed back
					// into the enum with case ignored.
					string peleList = externalArrayPageConfiguration.drpdwnLstData.Items[externalArrayPageConfiguration.drpdwnLstData.SelectedIndex];
					StorageControllerChip.EnumDiskConfig config = (StorageControllerChip.EnumDiskConfig)
						StorageControllerChip.EnumDiskConfig.Parse(typeof(StorageControllerChip.EnumDiskConfig), peleList, true);
					// Writes the parsed configuration to the array's RAID controller.
					this.externalArray.RAIDController.Config = config;
				}
			}
		}
		#endregion

		#region Property datactrtxtScreenTitle
		/// <summary>
		/// Handle ScreenTitle
		/// </summary>
		public new UIData datactrtxtScreenTitle
		{
			get
			{
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // Uses the name cached by datactrtxtArrayName rather than the node, so the title
                // shows the name as it was last read or set there.
                ScreenTitle.stringData = this.Project.Name
                    + ": System: " + "External Arrays"
                    + ": " + this.externalArrayPageNameUiData.stringData;
                return ScreenTitle;
			}
		}
		#endregion

		#region Property datactrArrayMaxCapacityGB
		/// <summary>
		/// Handle RAID DiskSpace
		/// </summary>
		public new UIData datactrArrayMaxCapacityGB
		{
			// Provides the largest capacity in gigabytes that the array's RAID definition allows.
			get
			{
                externalArrayMaxCapacityGBUiData.format = EnumDataFormat.DF_FLOAT;
                string definitionName = string.Empty;
                if (null != this.externalArray.DeviceDefinition)
                {
                    RAID pRAID = this.externalArray.DeviceDefinition;
                    definitionName = pRAID.ProductType.Name;
                }
                //Find and return the RAID Diskdefinition 
                ManagerRAID pRAidMgr = Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerRAID;
                RAID pDef = (RAID)pRAidMgr[definitionName];

                if (null == pDef)
                {
                    // Fixed fallback value used when the definition cannot be found.
                    externalArrayMaxCapacityGBUiData.floatData = 100000000.0f;
                }
                else
                {

                    // The capacity is read through a temporary switch to Giga, and the original
                    // multiplier is restored afterwards.
                    Multiplier m = pDef.Capacity.Multiplier;
                    ((StorageDevice)pDef).Capacity.Multiplier = Multiplier.Giga;
                    externalArrayMaxCapacityGBUiData.floatData = (float)((StorageDevice)pDef).Capacity.Value;
                    ((StorageDevice)pDef).Capacity.Multiplier = m;
                }
                return externalArrayMaxCapacityGBUiData;
			}
			set
			{
                // The setter only caches the value; it never changes the node or its definition.
                externalArrayMaxCapacityGBUiData.Copy(value);
			}
		}
		#endregion
	}
}
