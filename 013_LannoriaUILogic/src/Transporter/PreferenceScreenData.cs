/*
 * Adapts a preferences requirement object (`requirement`) to and from the UIData values that bind
 * to the preference screen's controls. Each getter reuses one UIData field and rebuilds it from
 * `requirement`, or from the shown product catalogue and project equipment tree. Each setter
 * copies the incoming UIData into that same field and writes the choice back into `requirement`.
 * `requirement` must be assigned before any of these properties is read or written.
 */
using System;
using System.Collections.Generic;
using Lannoria.Project;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.Common;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;

namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// Serializable transporter whose UIData fields are reused and overwritten on every read, so a
    /// reference returned by a getter changes when that getter runs again.
    /// </summary>
    [Serializable]
	public class PreferenceScreenData : Transporter_
    {
        /// <summary>
        /// Used only in the screen title, between the project name and the word "Preferences".
        /// </summary>
        public string strDesignDescription;

		#region Public Methods
        /// <summary>
        /// Each control has its own UIData instance, kept for the object's lifetime; getters mutate
        /// and return these instances rather than creating new ones.
        /// </summary>
        public UIData preferenceScreenUiData = new UIData();
        public UIData preferenceScreenLTOUiData = new UIData();
        public UIData preferenceScreenSDLTUiData = new UIData();
        public UIData preferenceScreenDATUiData = new UIData();
        public UIData preferenceScreenDLTUiData = new UIData();
        public UIData preferenceScreenRegionUiData = new UIData();
        public UIData preferenceScreenUnattendedTapeDevUiData = new UIData();
        public UIData preferenceScreenMAXCartridgesperDriveUiData = new UIData();
        public UIData preferenceScreenDateProtectionSWUiData = new UIData();
        public UIData preferenceScreenSolunBasedonISVUiData = new UIData();
        public UIData preferenceScreenbtnCalculateUiData = new UIData();
        /// <summary>
        /// Source and destination of every preference value; must be non-null before any datactr
        /// property is used.
        /// </summary>
        public PreferencesParameters requirement;

        /// <summary>
        /// LTO checkbox, ticked when `requirement.TapeTechnologies` holds LTO.
        /// </summary>
        public UIData datactrchkLTO
        {
            
            get
            {
                preferenceScreenLTOUiData.format = EnumDataFormat.DF_CHECKBOX;
                // Reset first, so a stale true from an earlier read does not survive when LTO has
                // since been removed.
                preferenceScreenLTOUiData.boolData = false;
                // Stops at the first LTO entry; the result is the same however many times LTO
                // appears.
                for (int i = 0 ;i < requirement.TapeTechnologies.Count ; i++)
                {
                    if (requirement.TapeTechnologies[i] == EnumTapeTechnology.LTO)
                    {
                        preferenceScreenLTOUiData.boolData = true;
                        break;
                    }
                }
                return preferenceScreenLTOUiData;
            }
            set
            {
                
                    // The incoming value is copied into the field first, and the decision below is
                    // made from the copy.
                    preferenceScreenLTOUiData.Copy(value);
                    if (preferenceScreenLTOUiData.boolData == true)
                    {
                        // The Contains check keeps this setter from adding LTO a second time when
                        // it is already selected.
                        if (!requirement.TapeTechnologies.Contains(EnumTapeTechnology.LTO))
                        {
                            requirement.TapeTechnologies.Add(EnumTapeTechnology.LTO);
                        }
                    }
                    else
                    {
                        // Unticking removes one LTO entry; nothing happens when LTO is not
                        // present.
                        if (requirement.TapeTechnologies.Contains(EnumTapeTechnology.LTO))
                        {
                            requirement.TapeTechnologies.Remove(EnumTapeTechnology.LTO);
                        }
                    }
            }
        }
        /// <summary>
        /// SDLT checkbox; same read and write pattern as the LTO property, keyed on
        /// `EnumTapeTechnology.SDLT`.
        /// </summary>
        public UIData datactrchkSDLT
        {
            
            get
            {                    
                preferenceScreenSDLTUiData.format = EnumDataFormat.DF_CHECKBOX;
                preferenceScreenSDLTUiData.boolData = false;
                for (int i = 0; i < requirement.TapeTechnologies.Count; i++)
                {
                    if (requirement.TapeTechnologies[i] == EnumTapeTechnology.SDLT)
                    {
                        preferenceScreenSDLTUiData.boolData = true;
                        break;
                    }
                }
                return preferenceScreenSDLTUiData;
            }
            set
            {
            
                    preferenceScreenSDLTUiData.Copy(value);
                    if (preferenceScreenSDLTUiData.boolData == true)
                    {
                        if (!requirement.TapeTechnologies.Contains(EnumTapeTechnology.SDLT))
                        {
                            requirement.TapeTechnologies.Add(EnumTapeTechnology.SDLT);
                        }
                    }
                    else
                    {
                        if (requirement.TapeTechnologies.Contains(EnumTapeTechnology.SDLT))
                        {
                            requirement.TapeTechnologies.Remove(EnumTapeTechnology.SDLT);
                        }
                    }
                
            }
        }
        /// <summary>
        /// DLT checkbox; same pattern as the LTO property, keyed on `EnumTapeTechnology.DLT`.
        /// </summary>
        public UIData datactrchkDLT
        {
            
            get
            {
                    preferenceScreenDLTUiData.format = EnumDataFormat.DF_CHECKBOX;
                    preferenceScreenDLTUiData.boolData = false;
                    for (int i = 0; i < requirement.TapeTechnologies.Count; i++)
                    {
                        if (requirement.TapeTechnologies[i] == EnumTapeTechnology.DLT)
                        {
                            preferenceScreenDLTUiData.boolData = true;
                            break;
                        }
                    }
                    return preferenceScreenDLTUiData;
            }
            set
            {
                    preferenceScreenDLTUiData.Copy(value);
                    if (preferenceScreenDLTUiData.boolData == true)
                    {
                        if (!requirement.TapeTechnologies.Contains(EnumTapeTechnology.DLT))
                        {
                            requirement.TapeTechnologies.Add(EnumTapeTechnology.DLT);
                        }
                    }
                    else
                    {
                        if (requirement.TapeTechnologies.Contains(EnumTapeTechnology.DLT))
                        {
                            requirement.TapeTechnologies.Remove(EnumTapeTechnology.DLT);
                        }
                    }
            }
        }
        /// <summary>
        /// DAT checkbox; same pattern as the LTO property, keyed on `EnumTapeTechnology.DAT`.
        /// </summary>
        public UIData datactrchkDAT
        {
        
           get
            {
                preferenceScreenDATUiData.format = EnumDataFormat.DF_CHECKBOX;
                preferenceScreenDATUiData.boolData = false;
                for (int i = 0; i < requirement.TapeTechnologies.Count; i++)
                {
                    if (requirement.TapeTechnologies[i] == EnumTapeTechnology.DAT)
                    {
                        preferenceScreenDATUiData.boolData = true;
                        break;
                    }
                }
               
                return preferenceScreenDATUiData;
            }
           set
            {
            
                preferenceScreenDATUiData.Copy(value);
                if (preferenceScreenDATUiData.boolData == true)
                {
                    if (!requirement.TapeTechnologies.Contains(EnumTapeTechnology.DAT))
                    {
                        requirement.TapeTechnologies.Add(EnumTapeTechnology.DAT);
                    }
                }
                else
                {
                    if (requirement.TapeTechnologies.Contains(EnumTapeTechnology.DAT))
                    {
                        requirement.TapeTechnologies.Remove(EnumTapeTechnology.DAT);
                    }
                }
            }
        }
        /// <summary>
        /// The region list is rebuilt on every read, and the selection is taken from
        /// requirement.Regions, where the setter keeps it (so it comes back with the project).
        /// </summary>
        public UIData datactrddlRegion
        {
            
            get
            {
                
                preferenceScreenRegionUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                // Items are cleared so repeated reads do not append the four regions again.
                preferenceScreenRegionUiData.drpdwnLstData.Items.Clear();
                
                //Set default value to US if region is not set.
                int regionIndex=0;
                string selectedRegion = string.Empty;
                // Every country is visited and each overwrites `selectedRegion`, so the name of
                // the last entry in `requirement.Regions` is the one used.
                foreach (Lannoria.Common.Geography.Country country in requirement.Regions)
                {
                    selectedRegion = country.Name;
                }
                if (selectedRegion == null || string.Empty == selectedRegion) {
                    selectedRegion = EnumCommData.Region.US.ToString();
                }
                // Maps the name to the position it takes in the item list built below, for example
                // "Japan" gives 2; any name other than US, Europe or Japan falls to 3.
                if (selectedRegion.Equals(EnumCommData.Region.US.ToString())) {
                    regionIndex = 0;
                } else if(selectedRegion.Equals(EnumCommData.Region.Europe.ToString())) {
                    regionIndex = 1;
                } else if (selectedRegion.Equals(EnumCommData.Region.Japan.ToString())) {
                    regionIndex = 2;
                } else {
                    regionIndex = 3;
                }

                // Items are added in the order US, Europe, Japan, International, which is the
                // order the indices above refer to.
                preferenceScreenRegionUiData.drpdwnLstData.Items.Add(EnumCommData.Region.US.ToString());
                preferenceScreenRegionUiData.drpdwnLstData.Items.Add(EnumCommData.Region.Europe.ToString());
                preferenceScreenRegionUiData.drpdwnLstData.Items.Add(EnumCommData.Region.Japan.ToString());
                preferenceScreenRegionUiData.drpdwnLstData.Items.Add(EnumCommData.Region.International.ToString());
                preferenceScreenRegionUiData.drpdwnLstData.SelectedIndex = regionIndex; ;
				// Sort runs after SelectedIndex has been set.
				preferenceScreenRegionUiData.drpdwnLstData.Sort();
                return preferenceScreenRegionUiData;
            }
            set
            {
                preferenceScreenRegionUiData.Copy(value);
                // Regions is replaced by a single country built from the selected item's text, so
                // only one region is stored.
                requirement.Regions.Clear();
                requirement.Regions.Add(
                    new Lannoria.Common.Geography.Country((preferenceScreenRegionUiData.drpdwnLstData.Items[preferenceScreenRegionUiData.drpdwnLstData.SelectedIndex])));
            }
        }

        public UIData datactrchkUnattendedTapeDev
        {
            
            get
            {
               

                preferenceScreenUnattendedTapeDevUiData.format = EnumDataFormat.DF_CHECKBOX;
                // The checkbox mirrors `requirement.Automation` directly, with no default.
                preferenceScreenUnattendedTapeDevUiData.boolData = requirement.Automation;



                return preferenceScreenUnattendedTapeDevUiData;
            }
            set
            {
                preferenceScreenUnattendedTapeDevUiData.Copy(value);
                requirement.Automation = preferenceScreenUnattendedTapeDevUiData.boolData;
            }
        }
        public UIData datactrchkMAXCartridgesperDrive
        {
            
            get
            {
                
                
                preferenceScreenMAXCartridgesperDriveUiData.format = EnumDataFormat.DF_INT;
     
                // A stored 0 is shown as 2; this default is written into `requirement` only if the
                // setter is later called with it.
                if (requirement.MaxCartridgesPerDrive == 0)
                {
                    preferenceScreenMAXCartridgesperDriveUiData.intData = 2;
                }
                else
                {
                    preferenceScreenMAXCartridgesperDriveUiData.intData = requirement.MaxCartridgesPerDrive;
                }

                return preferenceScreenMAXCartridgesperDriveUiData;
            }
            set
            {
                preferenceScreenMAXCartridgesperDriveUiData.Copy(value);
                // Whatever integer the screen sends is stored unchecked, including 0, which the
                // getter then shows as 2 again.
                requirement.MaxCartridgesPerDrive = preferenceScreenMAXCartridgesperDriveUiData.intData;
            }
        }
        public UIData datactrddlDateProtectionSW
        {

            get
            {
                preferenceScreenDateProtectionSWUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                preferenceScreenDateProtectionSWUiData.drpdwnLstData.Items.Clear();
                // DataArray is kept parallel to Items, so the same index gives a display name and
                // the device object it came from.
                preferenceScreenDateProtectionSWUiData.drpdwnLstData.DataArray.Clear();

                
                // Stays -1 when no listed device matches the stored name.
                int defaultISVIndex = -1;
                string currentISV=string.Empty;

                if (requirement.DataProtectionSoftware.Count > 0)
                {
                    // Only the first stored software name is used to pick the selection.
                    currentISV = requirement.DataProtectionSoftware[0];
                }
                else
                {
                    // This name is compared with catalogue product names like any other stored
                    // name.
                    currentISV = "ISV_Undecided";
                }
                
                // Obtains the catalogue of ISV devices from the device manager singleton; these
                // fill the list.
                Lannoria.Product.Collection.DeviceMap backedProducts = ManagerDevice.Instance().ManagerApplication.ManagerISV;
                            
                int i=0;
                foreach (Lannoria.Product.Definition.Device device in backedProducts)
                {
                    // The list shows the display name, while matching below uses ProductType.Name.
                    preferenceScreenDateProtectionSWUiData.drpdwnLstData.Items.Add(device.ProductType.DisplayName);
                    preferenceScreenDateProtectionSWUiData.drpdwnLstData.DataArray.Add(device);
                    // If several devices share the name, the last match sets the index.
                    if (currentISV.Equals(device.ProductType.Name))
                    {
                        defaultISVIndex = i;
                    }
                    i++;
                }

                preferenceScreenDateProtectionSWUiData.drpdwnLstData.SelectedIndex = defaultISVIndex;
				// Sort runs after SelectedIndex has been set.
				preferenceScreenDateProtectionSWUiData.drpdwnLstData.Sort();
                return preferenceScreenDateProtectionSWUiData;
            }
            set
            {
                preferenceScreenDateProtectionSWUiData.Copy(value);
                // The chosen device is fetched from DataArray at SelectedIndex, not looked up by
                // its display text.
                Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)preferenceScreenDateProtectionSWUiData.drpdwnLstData.DataArray[preferenceScreenDateProtectionSWUiData.drpdwnLstData.SelectedIndex];
                // DataProtectionSoftware is replaced by one entry holding the device's
                // ProductType.Name, which the getter matches on later.
                requirement.DataProtectionSoftware.Clear();
                requirement.DataProtectionSoftware.Add(device.ProductType.Name);
                 
            }
        }

        public UIData datactrddlSolunBasedonISV
        {

            get
            {
                preferenceScreenSolunBasedonISVUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                preferenceScreenSolunBasedonISVUiData.drpdwnLstData.Items.Clear();
                preferenceScreenSolunBasedonISVUiData.drpdwnLstData.SelectedIndex = 0;
                // Fixed order: "Yes" is index 0 and "No" is index 1.
                preferenceScreenSolunBasedonISVUiData.drpdwnLstData.Items.Add("Yes");
                preferenceScreenSolunBasedonISVUiData.drpdwnLstData.Items.Add("No");
                // `QualifySolution` true selects "Yes", false selects "No".
                preferenceScreenSolunBasedonISVUiData.drpdwnLstData.SelectedIndex = (requirement.QualifySolution == true) ? 0 : 1;
				preferenceScreenSolunBasedonISVUiData.drpdwnLstData.Sort();
                return preferenceScreenSolunBasedonISVUiData;
            }
            set
            {
                preferenceScreenSolunBasedonISVUiData.Copy(value);
                string str = preferenceScreenSolunBasedonISVUiData.drpdwnLstData.Items[preferenceScreenSolunBasedonISVUiData.drpdwnLstData.SelectedIndex];   
                // Only the exact text "Yes" sets `QualifySolution` true; any other selected text
                // sets it false.
                requirement.QualifySolution = (str.Equals("Yes")) ? true  : false;
            }
        }

        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // For a project named "Alpha" and a description "Design 2", the title is "Alpha:
                // System: Design 2: Preferences".
                ScreenTitle.stringData = Project.Name + ": System: " + strDesignDescription + ": Preferences";
                return ScreenTitle;
            }

            
        }

        public UIData datactrbtnCalculate
        {
            get
            {
                
                // Read only; the boolean tells the screen whether calculation is possible.
                preferenceScreenbtnCalculateUiData.format = EnumDataFormat.DF_BOOL;
                
                Lannoria.Network.Node.NetworkTopology.TopologyNode top = Project.Equipment.Node;
                bool retVal = false;
                // Walks servers, then their ISV nodes, then each node's jobs, and becomes true as
                // soon as any job has at least one path; the breaks leave all three loops at that
                // point.
                foreach (Lannoria.Network.Node.Device.Computer.ComputerNode server in top.Servers)
                {
                    foreach (Lannoria.Network.Node.Application.ISV.ISVNode isv in server.ISV)
                    {
                        foreach (Lannoria.Network.Node.Application.ISV.Job job in isv.Jobs)
                        {
                            if (job.Paths.Count > 0)
                            {
                                retVal = true;
                                break;
                            }
                        }
                        if (retVal) break;
                    }
                    if (retVal) break;
                }
                // With no servers, no ISV nodes or no jobs with paths, the value stays false.
                preferenceScreenbtnCalculateUiData.boolData = retVal;
                return preferenceScreenbtnCalculateUiData;
            }
        }		

		#endregion Public Methods
    }
}
