/*
 * Binds one external tape storage device, held in externalTape, to the fields of an edit screen
 * through UIData properties. The getters rebuild display data and the setters copy screen input
 * back into the device. The getters also have side effects: the type, media and model dropdowns
 * write defaults into externalTape when it has none, and later getters read those values. So type
 * and media must be resolved before model, and model before capacity, cartridge and drive counts.
 * Model lists come from the tape drive, autoloader and automation catalogs of the ManagerDevice
 * singleton, filtered by media through comparators. Capacity is per-media capacity times a
 * cartridge count chosen by tape type.
 */
using System;

using Lannoria.Product.Query;
using Lannoria.Product.Manager;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Collection;
using Lannoria.Collection;
using Lannoria.Product.Definition;

using Lannoria.Network.Node;

using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared;
using Lannoria.UILogic.Transporter;
using Lannoria.UILogic.Comparators;

namespace Lannoria.UILogic.Transporter {
    /// <summary>
    /// Summary description for ExternalTapeScreenData.
    /// </summary>
    public class ExternalTapeScreenData : Transporter_ {
        /// <summary>
        /// Device being edited; every property and helper reads or writes it, so it must be
        /// assigned before any getter or setter runs.
        /// </summary>
        public Storage externalTape;
        /// <summary>
        /// Backs the max cartridges field despite its name.
        /// </summary>
        public UIData internalTapePageUiData = new UIData();
        /// <summary>
        /// Each UIData field here is the single instance one property returns, so callers get the
        /// same object on every read and each getter overwrites its contents in place.
        /// </summary>
        public UIData extTapePageNameUiData = new UIData();
        public UIData extTapePageTypeUiData = new UIData();
        public UIData extTapePageTapeUiData = new UIData();
        public UIData extTapePageModelUiData = new UIData();
        public UIData extTapePageCapacityUiData = new UIData();
        /// <summary>
        /// Backs datactrtxtNumTapeDrives, the tape drive count, not a cartridge value.
        /// </summary>
        public UIData extTapePageMaxCartridgeUiData = new UIData();
        public UIData extTapeNodeIDUiData = new UIData();

        public ExternalTapeScreenData() {
        }

        public UIData datactrtxtTapeName {
            get {
                #region try-finally
                try {
                    this.extTapePageNameUiData.format = EnumDataFormat.DF_STRING;
                    // Only an exactly empty name is replaced by the default label; a null Name is
                    // not equal to string.Empty and is passed through unchanged.
                    if (string.Empty == this.externalTape.Name) {
                        this.extTapePageNameUiData.stringData = "External Tape";
                    } else {
                        this.extTapePageNameUiData.stringData = this.externalTape.Name;
                    }
                }
                catch (System.Exception exception) {
                    // Failures are only traced; the getter still returns the owned UIData, holding
                    // whatever was set before the exception.
                    Diagnostics.Trace.WriteLine("Exception in class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(exception.Message);
                }
                return this.extTapePageNameUiData;
                #endregion
            }
            set {
                // Copy loads the incoming screen data into the owned instance first, and the
                // device name is then taken from that instance.
                this.extTapePageNameUiData.Copy(value);
                this.externalTape.Name = this.extTapePageNameUiData.stringData;
            }
        }

        public UIData datactrddlTapeType {
            get {
                #region try-finally
                try {
                    this.extTapePageTypeUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                    this.extTapePageTypeUiData.drpdwnLstData.Items.Clear();
                    this.extTapePageTypeUiData.drpdwnLstData.DataArray.Clear();
                    string selectedItemValue = string.Empty;
                    int selectedIndex = 0;
                    if (string.Empty != this.externalTape.Type) {
                        selectedItemValue = this.externalTape.Type;
                    }
                    // Items holds the shown text and DataArray the value at the same index; both
                    // get the three TapeDeviceType names in the same order, so index 0, 1 and 2
                    // map to TapeDrives, TapeAutomation and TapeAutoloader.
                    this.extTapePageTypeUiData.drpdwnLstData.Items.Add(EnumCommData.TapeDeviceType.TapeDrives.ToString());
                    this.extTapePageTypeUiData.drpdwnLstData.Items.Add(EnumCommData.TapeDeviceType.TapeAutomation.ToString());
                    this.extTapePageTypeUiData.drpdwnLstData.Items.Add(EnumCommData.TapeDeviceType.TapeAutoloader.ToString());
                    this.extTapePageTypeUiData.drpdwnLstData.DataArray.Add(EnumCommData.TapeDeviceType.TapeDrives.ToString());
                    this.extTapePageTypeUiData.drpdwnLstData.DataArray.Add(EnumCommData.TapeDeviceType.TapeAutomation.ToString());
                    this.extTapePageTypeUiData.drpdwnLstData.DataArray.Add(EnumCommData.TapeDeviceType.TapeAutoloader.ToString());
                    // A stored type picks its index; any non-empty value other than TapeDrives or
                    // TapeAutomation falls to index 2, so an unrecognised string is shown as
                    // TapeAutoloader.
                    if (string.Empty != selectedItemValue) {
                        if (selectedItemValue.Equals(EnumCommData.TapeDeviceType.TapeDrives.ToString())) {
                            selectedIndex = 0;
                        } else if (selectedItemValue.Equals(EnumCommData.TapeDeviceType.TapeAutomation.ToString())) {
                            selectedIndex = 1;
                        } else {
                            selectedIndex = 2;
                        }
                    } else {
                        // With no stored type, index 0 is kept and TapeDrives is written back to
                        // the device, so the model, capacity and count getters see a type even if
                        // the user never touches this list.
                        selectedItemValue = EnumCommData.TapeDeviceType.TapeDrives.ToString();
                        this.externalTape.Type = selectedItemValue;
                    }
                    this.extTapePageTypeUiData.drpdwnLstData.SelectedIndex = selectedIndex;
                }
                catch (System.Exception exception) {
                    Diagnostics.Trace.WriteLine("Exception in class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(exception.Message);
                }
                return this.extTapePageTypeUiData;
                #endregion
            }
            set {
                this.extTapePageTypeUiData.Copy(value);
                // SelectedIndex -1 means nothing chosen and clears the stored type; otherwise the
                // SelectedItem text, a TapeDeviceType name, becomes the type.
                if (-1 != this.extTapePageTypeUiData.drpdwnLstData.SelectedIndex) {
                    this.externalTape.Type = (string)this.extTapePageTypeUiData.drpdwnLstData.SelectedItem;
                } else {
                    this.externalTape.Type = string.Empty;
                }
            }
        }

        public UIData datactrddlTapeTechnology {
            get {
                #region try-finally
                // The lists are cleared before the try, so even if the catalog walk below throws,
                // the dropdown holds no entries from an earlier read.
                this.extTapePageTapeUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                this.extTapePageTapeUiData.drpdwnLstData.Items.Clear();
                this.extTapePageTapeUiData.drpdwnLstData.DataArray.Clear();
                try {
                    DeviceMap mediaGroupMap = null;
                    // Stays -1 when no media entry matched, which selects the fallback branches
                    // after the loop.
                    int selectedIndex = -1;
                    string selectedItemValue = string.Empty;
                    if (string.Empty != this.externalTape.MediaType) {
                        selectedItemValue = this.externalTape.MediaType;
                    }
                    mediaGroupMap = ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup;
                    // i counts entries across all media groups, so it always equals the index of
                    // the entry just added to the flat list.
                    int i = 0;
                    foreach (Lannoria.Product.Definition.Accessories.MediaGroup mediagroup in mediaGroupMap) {
                        foreach (Lannoria.Product.Definition.Accessories.MediaDefinition media in mediagroup.arrTapeMedia) {
                            this.extTapePageTapeUiData.drpdwnLstData.Items.Add(media.DisplayName);
                            this.extTapePageTapeUiData.drpdwnLstData.DataArray.Add(media);
                            // With no stored media the first entry is taken and written to the
                            // device at once; the value then holds its ProductName, so later
                            // entries with the same ProductName move the selection. With a stored
                            // value, the last entry whose ProductName matches is selected.
                            if (string.Empty == selectedItemValue) {
                                selectedItemValue = media.ProductName;
                                this.externalTape.MediaType = selectedItemValue;
                                selectedIndex = i;
                            } else if (selectedItemValue.Equals(media.ProductName)) {
                                selectedIndex = i;
                            }
                            i++;
                        }
                    }

                    // The selected entry, cast from DataArray to Device, supplies ProductType.Name
                    // as the stored media type; with no match the first entry is used, and an
                    // empty catalog clears the media type.
                    if (-1 != selectedIndex) {
                        this.extTapePageTapeUiData.drpdwnLstData.SelectedIndex = selectedIndex;
                        Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)this.extTapePageTapeUiData.drpdwnLstData.DataArray[this.extTapePageTapeUiData.drpdwnLstData.SelectedIndex];
                        this.externalTape.MediaType = device.ProductType.Name;
                    } else if (this.extTapePageTapeUiData.drpdwnLstData.Items.Count > 0) {
                        Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)this.extTapePageTapeUiData.drpdwnLstData.DataArray[0];
                        this.externalTape.MediaType = device.ProductType.Name;
                        this.extTapePageTapeUiData.drpdwnLstData.SelectedIndex = 0;
                    } else {
                        this.externalTape.MediaType = string.Empty;
                    }
                }
                catch (System.Exception exception) {
                    Diagnostics.Trace.WriteLine("Exception in class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(exception.Message);
                }
                return this.extTapePageTapeUiData;
                #endregion
            }
            set {
                this.extTapePageTapeUiData.Copy(value);
                // SelectedIndex -1 clears the media type; otherwise the Device at that index in
                // DataArray supplies its ProductType.Name.
                if (-1 != this.extTapePageTapeUiData.drpdwnLstData.SelectedIndex) {
                    Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)this.extTapePageTapeUiData.drpdwnLstData.DataArray[this.extTapePageTapeUiData.drpdwnLstData.SelectedIndex];
                    this.externalTape.MediaType = device.ProductType.Name;
                } else {
                    this.externalTape.MediaType = string.Empty;
                }
            }
        }

        public UIData datactrddlTapeModel {
            get {
                #region try-finally
                try {
                    this.extTapePageModelUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                    this.extTapePageModelUiData.drpdwnLstData.Items.Clear();
                    this.extTapePageModelUiData.drpdwnLstData.DataArray.Clear();
                    // Reads the type and media that the type and media getters may have just
                    // defaulted, so this getter should run after them.
                    string selectedTapeType = this.externalTape.Type;
                    string selectedMediaType = this.externalTape.MediaType;
                    string selectedItemValue = this.externalTape.Model;
                    int selectedIndex = -1;
                    int i = 0;
                    // Without a media type no model list is built and the stored model is cleared.
                    if (string.Empty != selectedMediaType) {
                        DeviceMap tapeMap = null;
                        // TapeAutomation and TapeAutoloader choose their own catalog query; any
                        // other type, including an empty one, uses the tape drive list.
                        if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutomation.ToString())) {
                            tapeMap = GetTapeAutomationData(selectedMediaType);
                        } else if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutoloader.ToString())) {
                            tapeMap = GetTapeAutoloaderData(selectedMediaType);
                        } else {
                            tapeMap = GetTapeDriveData(selectedMediaType);
                        }
                        foreach (Lannoria.Product.Definition.Device tape in tapeMap) {
                            this.extTapePageModelUiData.drpdwnLstData.Items.Add(tape.ProductType.DisplayName);
                            this.extTapePageModelUiData.drpdwnLstData.DataArray.Add(tape);
                            // Same selection rule as the media list: an empty model takes the
                            // first entry and writes it back at once, otherwise the last entry
                            // whose ProductType.Name matches is selected.
                            if (string.Empty == selectedItemValue) {
                                selectedItemValue = tape.ProductType.Name;
                                this.externalTape.Model = selectedItemValue;
                                selectedIndex = i;
                            } else if (selectedItemValue.Equals(tape.ProductType.Name)) {
                                selectedIndex = i;
                            }
                            i++;
                        }

                        // The stored model is rewritten from the selected entry, or from the first
                        // entry when the stored model is not in this list, for example after the
                        // media changed; an empty list clears it.
                        if (-1 != selectedIndex) {
                            this.extTapePageModelUiData.drpdwnLstData.SelectedIndex = selectedIndex;
                            Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)this.extTapePageModelUiData.drpdwnLstData.DataArray[this.extTapePageModelUiData.drpdwnLstData.SelectedIndex];
                            this.externalTape.Model = device.ProductType.Name;
                        } else if (this.extTapePageModelUiData.drpdwnLstData.Items.Count > 0) {
                            this.extTapePageModelUiData.drpdwnLstData.SelectedIndex = 0;
                            Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)this.extTapePageModelUiData.drpdwnLstData.DataArray[0];
                            this.externalTape.Model = device.ProductType.Name;
                        } else {
                            this.externalTape.Model = string.Empty;
                        }
                    } else {
                        this.externalTape.Model = string.Empty;
                    }
                }
                catch (System.Exception exception) {
                    Diagnostics.Trace.WriteLine("Exception in class " + this.GetType().ToString());
                    Diagnostics.Trace.WriteLine(exception.Message);
                }
                return this.extTapePageModelUiData;
                #endregion
            }
            set {
                this.extTapePageModelUiData.Copy(value);
                // SelectedIndex -1 clears the model; otherwise the Device at that index supplies
                // ProductType.Name.
                if (-1 != this.extTapePageModelUiData.drpdwnLstData.SelectedIndex) {
                    Lannoria.Product.Definition.Device device = (Lannoria.Product.Definition.Device)this.extTapePageModelUiData.drpdwnLstData.DataArray[this.extTapePageModelUiData.drpdwnLstData.SelectedIndex];
                    this.externalTape.Model = device.ProductType.Name;
                } else {
                    this.externalTape.Model = string.Empty;
                }
            }
        }

        /// <summary>
        /// Get Tape drives  according to the selected Media
        /// </summary>
        /// <param name="selMedia">
        /// Selected Media Type
        /// </param>
        /// <returns>
        /// List of Tape drives according to the media type
        /// </returns>
        internal DeviceMap GetTapeDriveData(string selMedia) {
            DeviceMap tapedriveMap = null;
            // An empty media string returns null, not an empty map.
            if (string.Empty != selMedia) {
                MediaTapeDriveComparator comparator = new MediaTapeDriveComparator(selMedia);
                tapedriveMap = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(comparator);
            }

            return tapedriveMap;
        }

        /// <summary>
        /// Get Tape Autoloaders according to the selected Media
        /// </summary>
        /// <param name="selMedia">
        /// Selected Media Type
        /// </param>
        /// <returns>
        /// List of Tape Autoloaders according to the media type
        /// </returns>
        internal DeviceMap GetTapeAutoloaderData(string selMedia) {
            DeviceMap autoLaoders = new DeviceMap(); ;
            DeviceMap tapedriveMaps = null;
            DeviceMap selectedMaps = null;
            // Two-step match: find the tape drives that accept the media, then for each drive
            // collect the autoloaders its comparator accepts by the drive's ProductType.Name.
            if (string.Empty != selMedia) {
                MediaTapeDriveComparator comparator = new MediaTapeDriveComparator(selMedia);
                tapedriveMaps = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(comparator);
                foreach (Device drive in tapedriveMaps) {
                    MediaTapeAutoloaderComparator autocomparator = new MediaTapeAutoloaderComparator(drive.ProductType.Name);
                    selectedMaps = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader.Query.FindAll(autocomparator);
                    if (null != selectedMaps) {
                        foreach (Device selectedMap in selectedMaps) {
                            // Results from all drives are merged into one map keyed by
                            // ProductType.Name; an empty media string gives an empty map, not
                            // null.
                            autoLaoders.Add(selectedMap.ProductType.Name, selectedMap);
                        }
                    }
                }
            }
            return autoLaoders;
        }

        /// <summary>
        /// Get Tape Automation  according to the selected Media type
        /// </summary>
        /// <param name="selMedia">
        /// Selected Media Type
        /// </param>
        /// <returns>
        /// List of tape automation according to the media type
        /// </returns>
        internal DeviceMap GetTapeAutomationData(string selMedia) {
            DeviceMap automationMaps = new DeviceMap(); ;
            DeviceMap tapedriveMaps = null;
            DeviceMap selectedMaps = null;
            // Same two-step lookup as the autoloader query, run against the automation catalog and
            // keyed the same way.
            if (string.Empty != selMedia) {
                MediaTapeDriveComparator comparator = new MediaTapeDriveComparator(selMedia);
                tapedriveMaps = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(comparator);
                foreach (Device drive in tapedriveMaps) {
                    MediaTapeAutomationComparator autocomparator = new MediaTapeAutomationComparator(drive.ProductType.Name);
                    selectedMaps = Lannoria.Product.Manager.ManagerDevice.Instance().ManagerStorage.ManagerAutomation.Query.FindAll(autocomparator);
                    if (null != selectedMaps) {
                        foreach (Device selectedMap in selectedMaps) {
                            automationMaps.Add(selectedMap.ProductType.Name, selectedMap);
                        }
                    }
                }
            }
            return automationMaps;
        }

        /// <summary>
        /// Get Tape Capacity of the available capacity available for the Tape Media
        /// </summary>
        /// <returns>Tape Capcacity as double</returns>
        internal double GetTapeCapacity() {
            double tapeCapacity = 0;
            string selectedTapeType = this.externalTape.Type;
            string selectedMediaType = this.externalTape.MediaType;

            // Both media and type must be non-empty, otherwise the capacity is 0.
            if (string.Empty != this.externalTape.MediaType && string.Empty != selectedTapeType) {
                if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutomation.ToString())) {
                    tapeCapacity = GetTapeAutomationCapacity(selectedMediaType);
                } else if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutoloader.ToString())) {
                    tapeCapacity = GetTapeAutoloaderCapacity(selectedMediaType);
                } else {
                    // Any type other than TapeAutomation and TapeAutoloader counts as tape drives:
                    // media capacity times the fixed count of 2, so a capacity of 400 gives 800.
                    double autocap = GetTapeDriveCapacity(selectedMediaType);
                    double maxcart = GettapeDriveMaxCartridge();
                    tapeCapacity = autocap * maxcart;
                }
            }
            return tapeCapacity;
        }

        /// <summary>
        /// Get the tape capacity for TapeDrive
        /// </summary>
        /// <param name="selMedia">Selected Media Type</param>
        /// <returns>Capacity of the selected tape media</returns>
        public double GetTapeDriveCapacity(string selMedia) {
            // Stays 0 when no catalog media has the given ProductName.
            double autocap = 0;
            DeviceMap mediaGroupMap = ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup;
            foreach (Lannoria.Product.Definition.Accessories.MediaGroup mediagroup in mediaGroupMap) {
                foreach (Lannoria.Product.Definition.Accessories.MediaDefinition media in mediagroup.arrTapeMedia) {
                    // The break leaves only the inner loop, so a matching entry in a later media
                    // group overwrites a value found earlier.
                    if (selMedia.Equals(media.ProductName)) {
                        autocap = media.Capacity.Value;
                        break;
                    }
                }
            }
            return autocap;
        }

        /// <summary>
        /// Get Tape Automation capacity based on the selected Media
        /// </summary>
        /// <param name="selMedia">Selected Media Type</param>
        /// <returns>Tape Automation Capacity</returns>
        public double GetTapeAutomationCapacity(string selMedia) {
            // Per-media capacity times the Bins.Max of the stored model; an unknown or empty model
            // gives a count of 0 and so a capacity of 0.
            double autocap = GetTapeDriveCapacity(selMedia);
            double maxCartridge = GetAutomationMaxCartridge();
            return autocap * maxCartridge;
        }

        /// <summary>
        /// Get Tape Autoloader capacity based on the selected Media
        /// </summary>
        /// <param name="selMedia">Selected Media Type</param>
        /// <returns>Tape Autoloader Capacity</returns>
        public double GetTapeAutoloaderCapacity(string selMedia) {
            // Same product with the autoloader's MaxCatridges, for example 400 × 8 = 3200.
            double autocap = GetTapeDriveCapacity(selMedia);
            double maxCartridge = GetAutoloaderMaxCartridge();
            return autocap * maxCartridge;
        }
        /// <summary>
        /// Get Max cartridge  as per the selected Tape Drive
        /// </summary>
        /// <returns>returns 2</returns>
        internal int GettapeDriveMaxCartridge() {
            int maxCartridge = 2;
            return maxCartridge;
        }

        /// <summary>
        /// Get Max cartridge as per selected Autoloader
        /// </summary>
        /// <returns>int Max cartridge for autoloader</returns>
        internal int GetAutoloaderMaxCartridge() {
            int maxCartridge = 0;
            // Looks the stored model up in the autoloader catalog; an empty or unknown model gives
            // 0, and Convert.ToInt16 throws for a value outside the Int16 range.
            if (string.Empty != this.externalTape.Model) {
                AutoLoader autoloader = (AutoLoader)ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader[this.externalTape.Model];
                if (null != autoloader) {
                    maxCartridge = Convert.ToInt16(autoloader.MaxCatridges);
                }
            }

            return maxCartridge;
        }

        /// <summary>
        /// Get Max cartridge as per selected Tape Automation
        /// </summary>
        /// <returns>int Max cartridge for Automation</returns>
        internal int GetAutomationMaxCartridge() {
            int maxCartridge = 0;
            // Same lookup in the automation catalog, taking Bins.Max, with 0 for an empty or
            // unknown model.
            if (string.Empty != this.externalTape.Model) {
                Automation automation = (Automation)ManagerDevice.Instance().ManagerStorage.ManagerAutomation[this.externalTape.Model];
                if (null != automation) {
                    maxCartridge = Convert.ToInt16(automation.Bins.Max);
                }
            }

            return maxCartridge;
        }

        /// <summary>
        /// Get Maximum cartridge based on  the selected Tape Type
        /// </summary>
        /// <returns>int Maximum Cartridge</returns>
        internal int GetMaximumCartridge() {
            int maxCartridge = 0;


            string selectedTapeType = this.externalTape.Type;
            string selectedMediaType = this.externalTape.MediaType;

            // An empty type gives 0; TapeAutomation and TapeAutoloader read their model's limit
            // and any other type gets the fixed 2.
            if (string.Empty != selectedTapeType) {
                if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutomation.ToString())) {
                    maxCartridge = GetAutomationMaxCartridge();
                } else if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutoloader.ToString())) {
                    maxCartridge = GetAutoloaderMaxCartridge();
                } else {
                    maxCartridge = GettapeDriveMaxCartridge();
                }
            }


            return maxCartridge;
        }
        public UIData datactrtxtTapeCapacity {
            get {
                // Not wrapped in try, so an exception from the catalog lookups reaches the caller.
                this.extTapePageCapacityUiData.format = EnumDataFormat.DF_INT;
                // Reset on each read so an empty media type shows 0.
                this.extTapePageCapacityUiData.intData = 0;

                if (string.Empty != this.externalTape.MediaType) {
                    // Convert.ToInt32 rounds the double to the nearest integer, ties to even; a
                    // computed 0, for example from an unknown model, is shown as 500.
                    this.extTapePageCapacityUiData.intData = Convert.ToInt32(GetTapeCapacity());
                    if (extTapePageCapacityUiData.intData == 0) {
                        extTapePageCapacityUiData.intData = 500;
                    }
                }

                return this.extTapePageCapacityUiData;
            }
            set {
                this.extTapePageCapacityUiData.Copy(value);
                // Only the first volume is written, so Volumes must already hold at least one
                // entry.
                this.externalTape.Volumes[0].Capacity = extTapePageCapacityUiData.intData;
            }
        }

        /// <summary>
        /// A computed count of 0 is shown as 2. The setter stores the incoming value.
        /// </summary>
        public UIData datactrtxtMaxCartridges {
            get {
                this.internalTapePageUiData.format = EnumDataFormat.DF_INT;
                this.internalTapePageUiData.intData = 0;

                if (string.Empty != this.externalTape.MediaType) {
                    // Uses the type and model set by the dropdown getters; an empty media type
                    // leaves 0 instead of the fallback.
                    this.internalTapePageUiData.intData = GetMaximumCartridge();
                    if (internalTapePageUiData.intData == 0) {
                        internalTapePageUiData.intData = 2;
                    }
                }

                return this.internalTapePageUiData;
            }
            set {
                this.internalTapePageUiData.Copy(value);
                this.externalTape.MaxCartridge = this.internalTapePageUiData.intData;
            }
        }

        public UIData datactrtxtNumTapeDrives {
            get {
                this.extTapePageMaxCartridgeUiData.format = EnumDataFormat.DF_INT;
                this.extTapePageMaxCartridgeUiData.intData = 0;

                if (string.Empty != this.externalTape.MediaType) {
                    // A TapeAutomation model gives DriveInfo.MaximumDriveCount, a TapeAutoloader
                    // model Drive.Max, and any other non-empty type the fixed 2.
                    this.extTapePageMaxCartridgeUiData.intData = GetNumberofTapedrives();
                    // A computed count of 0 is shown as 2.
                    if (extTapePageMaxCartridgeUiData.intData == 0) {
                        extTapePageMaxCartridgeUiData.intData = 2;
                    }
                }

                return this.extTapePageMaxCartridgeUiData;
            }
            set {
                this.extTapePageMaxCartridgeUiData.Copy(value);
                // Stored as TapeDriveCount, separate from the MaxCartridge that
                // datactrtxtMaxCartridges writes.
                this.externalTape.TapeDriveCount = this.extTapePageMaxCartridgeUiData.intData;
            }
        }

        internal int GetNumberofTapedrives() {
            int driver = 0;
            string selectedTapeType = this.externalTape.Type;
            string selectedMediaType = this.externalTape.MediaType;

            // An empty type gives 0, which the drive count getter then shows as 2.
            if (string.Empty != selectedTapeType) {
                if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutomation.ToString())) {
                    driver = GetNumberofTapeAutomation();
                } else if (selectedTapeType.Equals(EnumCommData.TapeDeviceType.TapeAutoloader.ToString())) {
                    driver = GetNumberofTapeAutloader();
                } else {
                    driver = GetTapeDriveNumber();
                }
            }


            return driver;
        }

        internal int GetTapeDriveNumber() {
            int maxCartridge = 2;
            return maxCartridge;
        }


        internal int GetNumberofTapeAutomation() {
            int maxCartridge = 0;
            // An empty model or one missing from the automation catalog gives 0; the Int16
            // conversion throws for values outside its range.
            if (string.Empty != this.externalTape.Model) {
                Automation automation = (Automation)ManagerDevice.Instance().ManagerStorage.ManagerAutomation[this.externalTape.Model];
                if (null != automation) {
                    maxCartridge = Convert.ToInt16(automation.DriveInfo.MaximumDriveCount);
                }
            }

            return maxCartridge;
        }

        internal int GetNumberofTapeAutloader() {
            int maxCartridge = 0;
            // An empty model or one missing from the autoloader catalog gives 0.
            if (string.Empty != this.externalTape.Model) {
                AutoLoader autoloader = (AutoLoader)ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader[this.externalTape.Model];
                if (null != autoloader) {
                    maxCartridge = autoloader.Drive.Max;
                }
            }

            return maxCartridge;
        }

        public UIData datactrhidNodeID {
            get {
                this.extTapeNodeIDUiData.format = EnumDataFormat.DF_STRING;
                // The node ID flows only from device to screen; the setter below discards what it
                // receives.
                this.extTapeNodeIDUiData.stringData = this.externalTape.NodeID;
                return this.extTapeNodeIDUiData;
            }
            set {
            }
        }
    }
}
