/*
 * Adapts the preferences held in requirement into UIData objects for the parameter screen, and
 * writes the user's edits back into requirement. Each dropdown property rebuilds a four-item list
 * (high, medium, low, NA) on every read and selects the entry GetIndex derives from the matching
 * level in requirement. On write, it copies the incoming UIData into its field and turns the
 * selected item back into a level. Checkbox properties do the same through boolData and the Modify
 * flags on requirement. Two read-only properties build the screen title and report whether any job
 * in the project's topology has a path. Each control reuses one UIData field, so every read
 * overwrites that field and returns the same instance.
 */
namespace Lannoria.UILogic.Transporter
{
    using System;
    using Lannoria;
    using Lannoria.UILogic;
    using Lannoria.UILogic.Screens.Control;
    using Lannoria.Project;
    using Lannoria.Network;
    using Lannoria.UILogic.Screens.Control.UIData;
    using Lannoria.Network.Node.Application.ISV;
    using Lannoria.Network.Node.Device.Computer;
    using Lannoria.Network.Node.NetworkTopology;

    /// <summary>
    /// Holds no logic of its own beyond the property accessors; the screen reads a property to fill
    /// a control and assigns it to push the control's state back into requirement.
    /// </summary>
    [Serializable]
    public class ParameterScreenData : Transporter_
    {
        #region public members

        /// <summary>
        /// One UIData per control, created with the instance; the properties below mutate and hand
        /// out these same objects rather than building new ones.
        /// </summary>
        public UIData parameterScreenUiData = new UIData();
        public UIData parameterCostScreenUiData = new UIData();
        public UIData parameterScreenPerformanceUiData = new UIData();
        public UIData parameterScreenCapacityUiData = new UIData();
        public UIData parameterScreenManageabilityUiData = new UIData();
        public UIData parameterScreenReliabilityUiData = new UIData();
        public UIData parameterScreenScalabilityUiData = new UIData();
        public UIData parameterScreenAvailabilityUiData = new UIData();
        public UIData parameterScreenMediaRetentionUiData = new UIData();
        public UIData parameterScreeHBAnUiData = new UIData();
        public UIData parameterScreenTapeAutomationUiData = new UIData();
        public UIData parameterScreenBridgeUiData = new UIData();
        public UIData parameterScreenSwitchUiData = new UIData();
        public UIData parameterScreenTapeDeviceUiData = new UIData();
        public UIData parameterScreenbtnCalculateUiData = new UIData();
        /// <summary>
        /// Source and target of every level and Modify flag shown on the screen; all dropdown and
        /// checkbox accessors read or write through it.
        /// </summary>
        public PreferencesParameters requirement;
        /// <summary>
        /// Inserted between the project name and the trailing label when datactrtxtScreenTitle
        /// builds the title.
        /// </summary>
        public string strDesignDescription;

        public ParameterScreenData()
        {
        }

        #endregion public members

        #region Properties

        /// <summary>
        /// Cost dropdown. The getter resets the list and its selection from
        /// requirement.DesiredLevelCost; the setter stores the control's UIData and updates
        /// DesiredLevelCost from it.
        /// </summary>
        public UIData datactrddlCost
        {
            get
            {
                parameterCostScreenUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                // Clearing first keeps repeated reads from stacking duplicate entries, since the
                // same UIData instance is reused on every call.
                parameterCostScreenUiData.drpdwnLstData.Items.Clear();

                string strSelectedCost = requirement.DesiredLevelCost.ToString();
                // GetIndex maps the level's string form to a list position. For example, if
                // DesiredLevelCost.ToString() equals COMMON_DATA_MEDIUM.ToString(), the index is
                // 1, which is where MEDIUM is added below.
                int index = GetIndex(strSelectedCost);

                // The order of these four Add calls must match the positions GetIndex returns
                // (HIGH 0, MEDIUM 1, LOW 2, anything else 3). Reordering either one without the
                // other selects the wrong entry.
                parameterCostScreenUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterCostScreenUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterCostScreenUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterCostScreenUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                // Set after the items are added so the index points into the freshly built list.
                parameterCostScreenUiData.drpdwnLstData.SelectedIndex = index;

                return parameterCostScreenUiData;
            }

            set
            {
                // Copy fills the field from the incoming value, so the stored list and selection
                // come from the control, not from the last getter call.
                parameterCostScreenUiData.Copy(value);

                // An empty selected item leaves DesiredLevelCost unchanged instead of converting
                // an empty entry.
                if (!parameterCostScreenUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    // The level is read from Items at SelectedIndex rather than from SelectedItem,
                    // so the two are expected to agree after Copy; ToEnumLevel turns that entry
                    // back into the level type.
                    requirement.DesiredLevelCost = PreferencesParameters.ToEnumLevel(parameterCostScreenUiData.drpdwnLstData.Items[parameterCostScreenUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Same read and write pattern as datactrddlCost, applied to DesiredLevelPerformance.
        /// </summary>
        public UIData datactrddlPerformance
        {
            get
            {
                parameterScreenPerformanceUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                parameterScreenPerformanceUiData.drpdwnLstData.Items.Clear();

                string strSelectedCost = requirement.DesiredLevelPerformance.ToString();
                int index = GetIndex(strSelectedCost);

                parameterScreenPerformanceUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterScreenPerformanceUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterScreenPerformanceUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterScreenPerformanceUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                parameterScreenPerformanceUiData.drpdwnLstData.SelectedIndex = index;

                return parameterScreenPerformanceUiData;
            }

            set
            {
                parameterScreenPerformanceUiData.Copy(value);

                if (!parameterScreenPerformanceUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    requirement.DesiredLevelPerformance = PreferencesParameters.ToEnumLevel(parameterScreenPerformanceUiData.drpdwnLstData.Items[parameterScreenPerformanceUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Same pattern as datactrddlCost, applied to DesiredLevelCapacity.
        /// </summary>
        public UIData datactrddlCapacity
        {
            get
            {
                parameterScreenCapacityUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                parameterScreenCapacityUiData.drpdwnLstData.Items.Clear();

                string strSelectedCost = requirement.DesiredLevelCapacity.ToString();
                int index = GetIndex(strSelectedCost);

                parameterScreenCapacityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterScreenCapacityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterScreenCapacityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterScreenCapacityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                parameterScreenCapacityUiData.drpdwnLstData.SelectedIndex = index;

                return parameterScreenCapacityUiData;
            }

            set
            {
                parameterScreenCapacityUiData.Copy(value);

                if (!parameterScreenCapacityUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    requirement.DesiredLevelCapacity = PreferencesParameters.ToEnumLevel(parameterScreenCapacityUiData.drpdwnLstData.Items[parameterScreenCapacityUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Same pattern as datactrddlCost, applied to DesiredLevelManageability.
        /// </summary>
        public UIData datactrddlManageability
        {
            get
            {
                parameterScreenManageabilityUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                parameterScreenManageabilityUiData.drpdwnLstData.Items.Clear();

                string strSelectedCost = requirement.DesiredLevelManageability.ToString();
                int index = GetIndex(strSelectedCost);

                parameterScreenManageabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterScreenManageabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterScreenManageabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterScreenManageabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                parameterScreenManageabilityUiData.drpdwnLstData.SelectedIndex = index;

                return parameterScreenManageabilityUiData;
            }

            set
            {
                parameterScreenManageabilityUiData.Copy(value);

                if (!parameterScreenManageabilityUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    requirement.DesiredLevelManageability = PreferencesParameters.ToEnumLevel(parameterScreenManageabilityUiData.drpdwnLstData.Items[parameterScreenManageabilityUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Same pattern as datactrddlCost, applied to DesiredLevelReliability.
        /// </summary>
        public UIData datactrddlReliability
        {
            get
            {
                parameterScreenReliabilityUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                parameterScreenReliabilityUiData.drpdwnLstData.Items.Clear();

                string strSelectedCost = requirement.DesiredLevelReliability.ToString();
                int index = GetIndex(strSelectedCost);

                parameterScreenReliabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterScreenReliabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterScreenReliabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterScreenReliabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                parameterScreenReliabilityUiData.drpdwnLstData.SelectedIndex = index;

                return parameterScreenReliabilityUiData;
            }

            set
            {
                parameterScreenReliabilityUiData.Copy(value);

                if (!parameterScreenReliabilityUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    requirement.DesiredLevelReliability = PreferencesParameters.ToEnumLevel(parameterScreenReliabilityUiData.drpdwnLstData.Items[parameterScreenReliabilityUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Same pattern as datactrddlCost, applied to DesiredLevelScalability.
        /// </summary>
        public UIData datactrddlScalability
        {
            get
            {
                parameterScreenScalabilityUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                parameterScreenScalabilityUiData.drpdwnLstData.Items.Clear();

                string strSelectedCost = requirement.DesiredLevelScalability.ToString();
                int index = GetIndex(strSelectedCost);

                parameterScreenScalabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterScreenScalabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterScreenScalabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterScreenScalabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                parameterScreenScalabilityUiData.drpdwnLstData.SelectedIndex = index;

                return parameterScreenScalabilityUiData;
            }

            set
            {
                parameterScreenScalabilityUiData.Copy(value);

                if (!parameterScreenScalabilityUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    requirement.DesiredLevelScalability = PreferencesParameters.ToEnumLevel(parameterScreenScalabilityUiData.drpdwnLstData.Items[parameterScreenScalabilityUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Same pattern as datactrddlCost, applied to DesiredLevelAvailability.
        /// </summary>
        public UIData datactrddlAvailability
        {
            get
            {
                parameterScreenAvailabilityUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                parameterScreenAvailabilityUiData.drpdwnLstData.Items.Clear();

                string strSelectedCost = requirement.DesiredLevelAvailability.ToString();
                int index = GetIndex(strSelectedCost);

                parameterScreenAvailabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterScreenAvailabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterScreenAvailabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterScreenAvailabilityUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                parameterScreenAvailabilityUiData.drpdwnLstData.SelectedIndex = index;

                return parameterScreenAvailabilityUiData;
            }

            set
            {
                parameterScreenAvailabilityUiData.Copy(value);

                if (!parameterScreenAvailabilityUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    requirement.DesiredLevelAvailability = PreferencesParameters.ToEnumLevel(parameterScreenAvailabilityUiData.drpdwnLstData.Items[parameterScreenAvailabilityUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Same pattern as datactrddlCost for DesiredLevelMediaRetention, except that the getter
        /// first guards the level's string form before looking up its index.
        /// </summary>
        public UIData datactrddlMediaRetention
        {
            get
            {
                parameterScreenMediaRetentionUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                parameterScreenMediaRetentionUiData.drpdwnLstData.Items.Clear();

                // Starts empty so that an empty string form of the level still reaches GetIndex.
                // GetIndex sends an empty string to its last branch, index 3, which selects the NA
                // entry.
                string strSelectedCost = string.Empty;
                // Replaces the empty default only when the level's string form is non-empty.
                if (string.Empty != requirement.DesiredLevelMediaRetention.ToString() && requirement.DesiredLevelMediaRetention.ToString() != null)
                {
                    strSelectedCost = requirement.DesiredLevelMediaRetention.ToString();
                }
                int index = GetIndex(strSelectedCost);

                parameterScreenMediaRetentionUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_HIGH);
                parameterScreenMediaRetentionUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_MEDIUM);
                parameterScreenMediaRetentionUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_LOW);
                parameterScreenMediaRetentionUiData.drpdwnLstData.Items.Add(EnumCommData.COMMON_DATA_NA);
                parameterScreenMediaRetentionUiData.drpdwnLstData.SelectedIndex = index;

                return parameterScreenMediaRetentionUiData;
            }

            set
            {
                parameterScreenMediaRetentionUiData.Copy(value);

                if (!parameterScreenMediaRetentionUiData.drpdwnLstData.SelectedItem.Equals(string.Empty))
                {
                    requirement.DesiredLevelMediaRetention = PreferencesParameters.ToEnumLevel(parameterScreenMediaRetentionUiData.drpdwnLstData.Items[parameterScreenMediaRetentionUiData.drpdwnLstData.SelectedIndex]);
                }
            }
        }

        /// <summary>
        /// Checkbox for requirement.ModifyHBA. The getter marks the field as DF_BOOL and loads the
        /// flag; the setter copies the control's UIData and writes boolData back.
        /// </summary>
        public UIData datactrchkHBA
        {
            get
            {
                parameterScreeHBAnUiData.format = EnumDataFormat.DF_BOOL;
                parameterScreeHBAnUiData.boolData = requirement.ModifyHBA;
                return parameterScreeHBAnUiData;
            }

            set
            {
                // Copy runs before boolData is read, so the flag written to requirement is the
                // incoming checkbox state.
                parameterScreeHBAnUiData.Copy(value);
                requirement.ModifyHBA = parameterScreeHBAnUiData.boolData;
            }
        }

        /// <summary>
        /// Same checkbox pattern as datactrchkHBA, bound to requirement.ModifyTapeAutomation.
        /// </summary>
        public UIData datactrchkTapeAutomation
        {
            get
            {
                parameterScreenTapeAutomationUiData.format = EnumDataFormat.DF_BOOL;
                parameterScreenTapeAutomationUiData.boolData = requirement.ModifyTapeAutomation;
                return parameterScreenTapeAutomationUiData;
            }

            set
            {
                parameterScreenTapeAutomationUiData.Copy(value);
                requirement.ModifyTapeAutomation = parameterScreenTapeAutomationUiData.boolData;
            }
        }

        /// <summary>
        /// Same checkbox pattern, bound to requirement.ModifyBridge.
        /// </summary>
        public UIData datactrchkBridge
        {
            get
            {
                parameterScreenBridgeUiData.format = EnumDataFormat.DF_BOOL;
                parameterScreenBridgeUiData.boolData = requirement.ModifyBridge;
                return parameterScreenBridgeUiData;
            }

            set
            {
                parameterScreenBridgeUiData.Copy(value);
                requirement.ModifyBridge = parameterScreenBridgeUiData.boolData;
            }
        }

        /// <summary>
        /// Same checkbox pattern, bound to requirement.ModifySwitch.
        /// </summary>
        public UIData datactrchkSwitch
        {
            get
            {
                parameterScreenSwitchUiData.format = EnumDataFormat.DF_BOOL;
                parameterScreenSwitchUiData.boolData = requirement.ModifySwitch;
                return parameterScreenSwitchUiData;
            }

            set
            {
                parameterScreenSwitchUiData.Copy(value);
                requirement.ModifySwitch = parameterScreenSwitchUiData.boolData;
            }
        }

        /// <summary>
        /// Read-only title. It fills the ScreenTitle object from the base class on each read and
        /// returns that object.
        /// </summary>
        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;

                // For a project named Alpha with strDesignDescription Main, this gives "Alpha:
                // System: Main: Parameters".
                ScreenTitle.stringData = this.Project.Name + ": System: " + this.strDesignDescription + ": Parameters";

                return ScreenTitle;
            }
        }

        /// <summary>
        /// Same checkbox pattern, bound to requirement.ModifyTapeDevice.
        /// </summary>
        public UIData datactrchkTapeDevice
        {
            get
            {
                parameterScreenTapeDeviceUiData.format = EnumDataFormat.DF_BOOL;
                parameterScreenTapeDeviceUiData.boolData = requirement.ModifyTapeDevice;
                return parameterScreenTapeDeviceUiData;
            }

            set
            {
                parameterScreenTapeDeviceUiData.Copy(value);
                requirement.ModifyTapeDevice = parameterScreenTapeDeviceUiData.boolData;
            }
        }

        /// <summary>
        /// Read-only flag for the calculate button. It is true when at least one job under any ISV
        /// of any server in the project's topology has one or more paths.
        /// </summary>
        public UIData datactrbtnCalculate
        {
            get
            {
                parameterScreenbtnCalculateUiData.format = EnumDataFormat.DF_BOOL;

                // The scan walks Project.Equipment.Node, so the project and its equipment must be
                // loaded before this is read.
                TopologyNode topologyNode = Project.Equipment.Node;

                // Stays false when there are no servers, no ISVs or no jobs, or when every job has
                // an empty Paths collection.
                bool isOk = false;

                foreach (ComputerNode server in topologyNode.Servers)
                {
                    foreach (ISVNode isv in server.ISV)
                    {
                        foreach (Job job in isv.Jobs)
                        {
                            // The first job with a path is enough; the inner break stops scanning
                            // that ISV's jobs.
                            if (job.Paths.Count > 0)
                            {
                                isOk = true;
                                break;
                            }
                        }

                        // The inner break only leaves the job loop, so each outer level checks
                        // isOk and breaks again to stop the whole search at the first match.
                        if (isOk == true) break;
                    }

                    if (isOk == true) break;
                }

                // Written after the scan so the button state reflects the topology at the moment
                // of this read.
                parameterScreenbtnCalculateUiData.boolData = isOk;

                return parameterScreenbtnCalculateUiData;
            }
        }

        #endregion Properties

        #region internal members

        /// <summary>
        /// Maps a level's string form to its dropdown position: HIGH gives 0, MEDIUM gives 1, LOW
        /// gives 2, and any other string gives 3. The comparisons use the EnumCommData members'
        /// ToString values, so a level matches only when its string form equals one of them
        /// exactly.
        /// </summary>
        internal int GetIndex(string strSelectedItem)
        {
            // Starts at 0, the HIGH position. That value is returned only if the guard below is
            // not entered.
            int index = 0;

            // An empty string passes this guard because the second test is true. It then fails
            // every comparison and gets index 3.
            if (string.Empty != strSelectedItem || strSelectedItem != null)
            {
                if (strSelectedItem.Equals(EnumCommData.COMMON_DATA_HIGH.ToString()))
                {
                    index = 0;
                }
                else if (strSelectedItem.Equals(EnumCommData.COMMON_DATA_MEDIUM.ToString()))
                {
                    index = 1;
                }
                else if (strSelectedItem.Equals(EnumCommData.COMMON_DATA_LOW.ToString()))
                {
                    index = 2;
                }
                else
                {
                    // Every string that is not HIGH, MEDIUM or LOW, including empty, lands here
                    // and selects the fourth entry, COMMON_DATA_NA.
                    index = 3;
                }
            }

            return index;
        }

        #endregion internal members
    }
}
