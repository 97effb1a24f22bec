/*
 * Binds one server node's settings to the server detail screen. On read, each UIData property
 * builds a dropdown, number or text from the product catalog and the node; on write, it puts the
 * user's choice back on the node. The properties depend on each other through cached fields, so
 * they must be read in order. The family list sets strServerFamily, and the model list filters by
 * that family and holds the selected model; the OS, disk controller, slot and disk configuration
 * lists all read the model selected there. Most getters catch and log any exception and return the
 * UIData as far as it got.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Lannoria.Common.Quantity;
using Lannoria.Network.Node.Device.Chip;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;
using Lannoria.Product.Manager;
using Lannoria.Network.Node.OS;
using Lannoria.Qualification;
using Lannoria.UILogic.Screens.Control.UIData;
using System.Collections.Specialized;
using Lannoria.Product.Collection;
using Lannoria.UILogic.Comparators;
using Lannoria.Network.Node;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Product.Query;
using Lannoria.Network.Node.Device;
using Lannoria.Project.Collection;
using Trace = Lannoria.Diagnostics.Trace;
using OS = Lannoria.Product.Definition.OperatingSystem.OS;

namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// computerNode must be set to the server being edited before any property is used, because
    /// nearly every getter and setter dereferences it.
    /// </summary>
    [Serializable]
    public class ServerScreenData : Transporter_
	{
		public ServerScreenData()
		{
		}

        /// <summary>
        /// The server node whose settings this screen shows and edits; every setter that changes
        /// the model writes into this node.
        /// </summary>
        public ServerNode computerNode = null;// This will point to specific computernode.
        /// <summary>
        /// Number used to build a fallback name when the node's name is null or empty; for example,
        /// 3 gives "Server 3".
        /// </summary>
        public int iCmpCnt = 0;
        private Qualification.Qualification qual = ManagerQualification.Instance().GetQualification(Lannoria.Qualification.EnumQualificationType.ISS);
        
        #region ProLiant_Properties
        private UIData serverUiData = new UIData();
        private UIData serverNameUiData = new UIData();
        /// <summary>
        /// Returns the node name, or the fallback built from iCmpCnt when the name is null or
        /// empty. The setter copies the client's UIData and writes its text back as the node name.
        /// The screen title reads this cached text.
        /// </summary>
        public UIData datactrServerName
        {
            get
            {
                serverNameUiData.format = EnumDataFormat.DF_STRING;
                try
                {
                    if (computerNode == null)
                        serverNameUiData.stringData = string.Empty;
                    if (computerNode.Name == null || string.Empty == computerNode.Name)
                    {
                        serverNameUiData.stringData = "Server " + iCmpCnt.ToString();
                    }
                    else
                    {
                        serverNameUiData.stringData = computerNode.Name;
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().Name);
                    Trace.WriteLine(e.Message);
                }

                return serverNameUiData;
            }
            set
            {
                serverNameUiData.Copy(value);
                computerNode.Name = serverNameUiData.stringData;
            }
        }
        private UIData serverModelUiData = new UIData();
        private string strServerFamily = "IXVEVO ProLiant";
        /// <summary>
        /// The node strServerFamily was last taken for: a server with a model shows its own family
        /// when its page is bound.
        /// </summary>
        private ServerNode familyNode = null;
        /// <summary>
        /// Builds the family dropdown from the server catalog and selects the current family. The
        /// setter stores the chosen family so the model list can filter by it.
        /// </summary>
        public UIData datactrServerModel
        {
            get
            {
                try
                {
                    serverModelUiData.format = EnumDataFormat.DF_DROPDOWNLIST;

                    StringCollection computerFamilyCollection = new StringCollection();
                    DeviceMap computerMap = ManagerDevice.Instance().ManagerComputer.ManagerServer;
                    // strServerFamily is refreshed from the node's own definition only when a
                    // different node is bound, so a family chosen through the setter survives
                    // later reads for the same node. A node with no definition keeps the previous
                    // family.
                    if (familyNode != computerNode)
                    {
                        familyNode = computerNode;
                        if (null != computerNode.DeviceDefinition)
                            this.strServerFamily = computerNode.DeviceDefinition.ProductType.Family;
                    }
                    string strComputerFamily = this.strServerFamily;
                    int iCount = computerMap.Count;
                    int iFamilyIndex = 0;

                    serverModelUiData.drpdwnLstData.Items.Clear();
                    serverModelUiData.drpdwnLstData.DataArray.Clear();

                    int icnt = 0;
                    // Worked example: catalog families A, empty, A, B give the items A and B. With
                    // strServerFamily set to B, iFamilyIndex ends at 1. If no product matches,
                    // index 0 is kept.
                    foreach (Device computer in computerMap)
                    {
                        // Families are de-duplicated across the server products, and products with
                        // an empty family are left out of the list.
                        if (string.Empty == computer.ProductType.Family || computerFamilyCollection.Contains(computer.ProductType.Family))
                            continue;

                        computerFamilyCollection.Add(computer.ProductType.Family);

                        serverModelUiData.drpdwnLstData.Items.Add(computer.ProductType.Family);
                        serverModelUiData.drpdwnLstData.DataArray.Add(computer.ProductType.Family);

                        if (strComputerFamily.Equals(computer.ProductType.Family))
                            iFamilyIndex = icnt;

                        icnt++;
                    }
                    serverModelUiData.drpdwnLstData.SelectedIndex = iFamilyIndex;
                    // Writes the selected item back into strServerFamily, so a family that is not
                    // listed is replaced by the first listed one. With no families listed, this
                    // lookup throws and the catch logs it.
                    this.strServerFamily = serverModelUiData.drpdwnLstData.Items[iFamilyIndex].ToString();
                    // Sorting runs after the index is chosen; Sort moves the selected index along
                    // with its item.
                    serverModelUiData.drpdwnLstData.Sort();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().Name);
                    Trace.WriteLine(e.Message);
                }

                return serverModelUiData;
            }
            set
            {
                serverModelUiData.Copy(value);
                // Only a real selection into a non-empty DataArray updates the family; an index of
                // -1 leaves strServerFamily as it was.
                if (-1 != serverModelUiData.drpdwnLstData.SelectedIndex && serverModelUiData.drpdwnLstData.DataArray.Count > 0)
                {
                    this.strServerFamily = serverModelUiData.drpdwnLstData.DataArray[serverModelUiData.drpdwnLstData.SelectedIndex].ToString();
                }
            }
        }


        #region other useful server UI Datas
        private UIData serverProliantModelUiData = new UIData();
        /// <summary>
        /// Lists the server models of the family in strServerFamily, so the family getter or setter
        /// must run first. The chosen model's Device object is kept in DataArray, and the OS,
        /// controller, slot and disk configuration getters read it from there.
        /// </summary>
        public UIData datactrServerModelName
        {
            get
            {
                serverProliantModelUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                try
                {
                    int iDefaultIndex = 0;
                    serverProliantModelUiData.drpdwnLstData.SelectedIndex = 0;
                    serverProliantModelUiData.drpdwnLstData.Items.Clear();
                    serverProliantModelUiData.drpdwnLstData.DataArray.Clear();

                    // With no definition on the node, the preselected model is this default
                    // product name. If no listed model matches, index 0 is selected.
                    string strServerName = "Server_DL3380";
                    if (null != computerNode.DeviceDefinition)
                        if (string.Empty != computerNode.DeviceDefinition.ProductType.Name || computerNode.DeviceDefinition.ProductType.Name != null)
                            strServerName = computerNode.DeviceDefinition.ProductType.Name;
                    DeviceMap proliantMap = ManagerDevice.Instance().ManagerComputer.ManagerServer.Query.FindAll(new ServerFamilyComparator(strServerFamily));
                    int i = 0;
                    foreach (Device proliant in proliantMap)
                    {
                        serverProliantModelUiData.drpdwnLstData.Items.Add(proliant.ProductType.DisplayName);
                        serverProliantModelUiData.drpdwnLstData.DataArray.Add(proliant);

                        if (strServerName.Equals(proliant.ProductType.Name))
                            iDefaultIndex = i;

                        i++;
                    }
                    // An empty family list gives SelectedIndex -1, which the setter treats as no
                    // selection.
                    if (proliantMap.Count == 0)
                    {
                        iDefaultIndex = -1;
                    }
                    serverProliantModelUiData.drpdwnLstData.SelectedIndex = iDefaultIndex;
                    // Sorting runs after the index is chosen; Sort moves the selected index along
                    // with its item.
                    serverProliantModelUiData.drpdwnLstData.Sort();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().Name);
                    Trace.WriteLine(e.Message);
                }

                return serverProliantModelUiData;
            }
            set
            {
                serverProliantModelUiData.Copy(value);
                Device proDef = null;

                // The selected index picks the Device out of DataArray. An index of -1 or an empty
                // array leaves the node unchanged.
                if (-1 != serverProliantModelUiData.drpdwnLstData.SelectedIndex && serverProliantModelUiData.drpdwnLstData.DataArray.Count > 0)
                {
                    proDef = (Device)serverProliantModelUiData.drpdwnLstData.DataArray[serverProliantModelUiData.drpdwnLstData.SelectedIndex];
                }

                if (null != proDef)
                {
                    // A model chosen first or changed gives the board that model's on-board ports
                    // (its network ports among them), as a board built from the model has.
                    if (null == computerNode.DeviceDefinition || !proDef.ProductType.Name.Equals(computerNode.DeviceDefinition.ProductType.Name))
                    {
                        computerNode.Motherboard.ConnectorExternalList.Clear();
                        foreach (ConnectionType onBoard in ((Lannoria.Product.Definition.Computer.Server)proDef).ComputerType.SystemBoard.arrOnBoardExternalConnector)
                            computerNode.Motherboard.ConnectorExternalList.Add(Lannoria.Network.Connector.FactoryConnector.Instance().CreateAll(computerNode.Motherboard, onBoard));
                    }
                    // The definition is assigned only after the port rebuild, because the rebuild
                    // compares the chosen model with the old definition.
                    computerNode.DeviceDefinition =	(Lannoria.Product.Definition.Computer.Server)proDef;
                }

            }
        }
        private UIData serverOSUiData = new UIData();
        private UIData serverClusterSupportUiData = new UIData();
        private UIData serverClusterUiData = new UIData();
        /// <summary>
        /// Offers the operating systems the selected model lists as installable, each looked up in
        /// the OS catalog, and selects the one installed on the node.
        /// </summary>
        public UIData datactrOSName
        {
            get
            {
                serverOSUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                try
                {
                    // Reads the model selected in the model list, so that getter must have run
                    // first. A failure here is logged before the old items are cleared, so the
                    // previous list is returned.
                    ComputerDevice prol = (ComputerDevice)serverProliantModelUiData.drpdwnLstData.DataArray[serverProliantModelUiData.drpdwnLstData.SelectedIndex];
                    StringCollection osList = prol.ComputerType.InstalledOSList;
                    OperatingSystemMap osMap = ManagerDevice.Instance().ManagerOperatingSystem.ManagerOS;

                    OperatingSystemMap prolOSMap = new OperatingSystemMap();

                    for (int icnt = 0; icnt < osList.Count; icnt++)
                    {
                        // Each OS name the model lists is used as a key into the OS catalog.
                        prolOSMap.Add(osList[icnt], osMap[osList[icnt]]);
                    }

                    string strOSName = "OS_Win2000ServerAS";
                    OSNode osNode = null;

                    // Only the first OS on the node is considered. With none, the default product
                    // name is preselected.
                    foreach (OSNode elem in computerNode.OS)
                    {
                        osNode = elem;
                        break;
                    }

                    if (null != osNode)
                    {
                        strOSName = osNode.DeviceDefinition.ProductType.Name;
                    }

                    int iDefaultIndex = 0;
                    string osDisplayName = string.Empty;
                    serverOSUiData.drpdwnLstData.Items.Clear();
                    serverOSUiData.drpdwnLstData.DataArray.Clear();

					int osCount = 0;
					foreach (Device os in prolOSMap)
					{
						if (os.ProductType.DisplayName == null || string.Empty == os.ProductType.DisplayName)
						{
							// An OS with no display name gets the OS definition's own display name
							// written into its shared product type, so later lists show it too.
							os.ProductType.DisplayName = ((OS)os).DisplayName;
						}

						serverOSUiData.drpdwnLstData.Items.Add(os.ProductType.DisplayName);
						serverOSUiData.drpdwnLstData.DataArray.Add(os);

						// With an empty current name, the first OS is selected and its product
						// name becomes strOSName. Later entries then match only if they share that
						// name.
						if (null != strOSName && string.Empty != strOSName)
						{
							if (strOSName.Equals(os.ProductType.Name))
							{
								iDefaultIndex = osCount;
								osDisplayName = os.ProductType.DisplayName;
							}
						}
						else
						{
							osDisplayName = os.ProductType.Name;
							iDefaultIndex = osCount;
							strOSName = osDisplayName;
						}

						osCount++;
					}
                    // SelectedItem is set to the matching display name. It stays empty when no OS
                    // matched, while the index stays 0.
                    serverOSUiData.drpdwnLstData.SelectedIndex = iDefaultIndex;
                    serverOSUiData.drpdwnLstData.SelectedItem = osDisplayName;
                    serverOSUiData.drpdwnLstData.Sort();

                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().Name);
                    Trace.WriteLine(e.Message);
                }

                return serverOSUiData;
            }
            set
            {
                serverOSUiData.Copy(value);

                Device proDef = null;

                if (-1 != serverOSUiData.drpdwnLstData.SelectedIndex && serverOSUiData.drpdwnLstData.DataArray.Count > 0)
                {
                    proDef = (Device)serverOSUiData.drpdwnLstData.DataArray[serverOSUiData.drpdwnLstData.SelectedIndex];
                }

                if (null != proDef)
                {
                    // The node's OS list is cleared before the lookup, so a name not found in the
                    // catalog leaves the server with no OS.
                    computerNode.OS.Clear();
                    Lannoria.Product.Definition.OperatingSystem.OperatingSystem osDef = (Lannoria.Product.Definition.OperatingSystem.OperatingSystem)ManagerDevice.Instance().ManagerOperatingSystem.FindByName(proDef.ProductType.Name);
                    if (null != osDef)
                    {
                        // A new OS node is built from the catalog definition and then given the
                        // dropdown's Device as its definition.
                        OSNode osNode = new OSNode(osDef, proDef.ProductType.Name, computerNode);
                        osNode.DeviceDefinition = (OS)proDef;
                        computerNode.OS.Add(osNode);
                    }
                }
            }
        }
        private UIData serverDiskControllerUiData = new UIData();
        /// <summary>
        /// Lists the RAID controllers the selected model's system board supports and selects the
        /// one the node's storage controller uses. It depends on the model list having run first.
        /// </summary>
        public UIData datactrDiskControllerName
        {
            get
            {
                try
                {
                    serverDiskControllerUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                    serverDiskControllerUiData.drpdwnLstData.Items.Clear();
                    serverDiskControllerUiData.drpdwnLstData.DataArray.Clear();

                    // Items were cleared just above, so a failure on this lookup returns an empty
                    // list.
                    ComputerDevice compDef = (ComputerDevice)serverProliantModelUiData.drpdwnLstData.DataArray[serverProliantModelUiData.drpdwnLstData.SelectedIndex];
                    int iCount = compDef.ComputerType.SystemBoard.arrRAIDController.Count;

                    StringCollection strCtrlSup = compDef.ComputerType.SystemBoard.arrRAIDController;
                    DiskDriveControllerMap ctrlMap = ManagerDevice.Instance().ManagerComputer.ManagerDiskDriveController;
                    DiskDriveControllerMap supCtrlMap = new DiskDriveControllerMap();

                    for (int icnt = 0; icnt < strCtrlSup.Count; icnt++)
                    {
                        // Each supported controller name is used as a key into the controller
                        // catalog.
                        supCtrlMap.Add(strCtrlSup[icnt], ctrlMap[strCtrlSup[icnt]]);
                    }

                    string strDefaultCtrllerName = string.Empty;

					// With no storage controller, or one with no definition, the name stays empty
					// and nothing matches. Index 0 is then selected with an empty SelectedItem.
					if (null != computerNode.Motherboard.StorageController)
					{
						if (null != computerNode.Motherboard.StorageController.DeviceDefinition)
						{
							strDefaultCtrllerName = computerNode.Motherboard.StorageController.DeviceDefinition.ProductType.Name;
						}
					}

                    int iDefaultIndex = 0;
                    string strChipsetDispName = string.Empty;
                    int nCount = 0;

                    foreach (Device ctrl in supCtrlMap)
                    {
                        serverDiskControllerUiData.drpdwnLstData.Items.Add(ctrl.ProductType.DisplayName);
                        serverDiskControllerUiData.drpdwnLstData.DataArray.Add(ctrl);

                        if (strDefaultCtrllerName.Equals(ctrl.ProductType.Name))
                        {
                            iDefaultIndex = nCount;
                            strChipsetDispName = ctrl.ProductType.DisplayName;
                        }
                        nCount++;
                    }
                    serverDiskControllerUiData.drpdwnLstData.SelectedIndex = iDefaultIndex;
                    serverDiskControllerUiData.drpdwnLstData.SelectedItem = strChipsetDispName;
                    serverDiskControllerUiData.drpdwnLstData.Sort();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().Name);
                    Trace.WriteLine(e.Message);
                }

                return serverDiskControllerUiData;
            }
            set
            {
                serverDiskControllerUiData.Copy(value);

                Device ctrlDef = null;

                if (-1 != serverDiskControllerUiData.drpdwnLstData.SelectedIndex && serverDiskControllerUiData.drpdwnLstData.Items.Count > 0)
                {
                    ctrlDef = (Device)serverDiskControllerUiData.drpdwnLstData.DataArray[serverDiskControllerUiData.drpdwnLstData.SelectedIndex];
                }

                if (null != ctrlDef)
                {
                    DiskDriveControllerMap ctrlMap = ManagerDevice.Instance().ManagerComputer.ManagerDiskDriveController;
                    Device prod = ctrlMap[ctrlDef.ProductType.Name];

                    // Whenever a controller is selected, even the same one, the node's storage
                    // controller is replaced by a new RAID chip named after the chosen product and
                    // defined by it.
                    RAIDControllerChip raidChip =
                        new RAIDControllerChip(ctrlDef.ProductType.Name, computerNode);
                    raidChip.DeviceDefinition = ctrlDef;
                    computerNode.Motherboard.StorageController = raidChip;
                }

            }
        }
       
        private UIData serverMaxSlotUiData = new UIData();
        /// <summary>
        /// Max slots come from the first system bus of the selected model's board, or 0 when the
        /// board lists no bus.
        /// </summary>
        public UIData datactrMaxSlot
        {
            get
            {
                serverMaxSlotUiData.format = EnumDataFormat.DF_INT;
                try
                {
					ComputerDevice proliant = (ComputerDevice)serverProliantModelUiData.drpdwnLstData.DataArray[serverProliantModelUiData.drpdwnLstData.SelectedIndex];
					serverMaxSlotUiData.intData = 0;

					if (proliant.ComputerType.SystemBoard.arrSystemBusList.Count > 0)
					{
						serverMaxSlotUiData.intData = proliant.ComputerType.SystemBoard.arrSystemBusList[0].MaxSlots;
					}
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().Name);
                    Trace.WriteLine(e.Message);
                }

                return serverMaxSlotUiData;
            }
            set
            {
                serverMaxSlotUiData.Copy(value);
            }
        }
        private UIData serverOccupiedPCISlotUiData = new UIData();
        public UIData datactrOccupiedPCISlot
        {
            get
            {
                serverOccupiedPCISlotUiData.format = EnumDataFormat.DF_INT;
                // Occupied slots are read straight from the node, and the setter writes them
                // straight back.
                serverOccupiedPCISlotUiData.intData = computerNode.OccupiedSlots;
                return serverOccupiedPCISlotUiData;
            }
            set
            {
                serverOccupiedPCISlotUiData.Copy(value);
                computerNode.OccupiedSlots = serverOccupiedPCISlotUiData.intData;

            }
        }
        private UIData serverAvailPCISlotUiData = new UIData();
        public UIData datactrAvailablePCISlot
        {
            get
            {
                serverAvailPCISlotUiData.format = EnumDataFormat.DF_INT;
                // Uses the intData cached by the max and occupied slot getters, so those must be
                // read first; for example, 6 max and 2 occupied give 4. The setter only stores the
                // value.
                serverAvailPCISlotUiData.intData = serverMaxSlotUiData.intData - serverOccupiedPCISlotUiData.intData;
                return serverAvailPCISlotUiData;
            }
            set
            {
                serverAvailPCISlotUiData.Copy(value);
            }
        }
        private UIData serverDiskConfigUiData = new UIData();

        /// <summary>
        /// Lists every name of StorageControllerChip.EnumDiskConfig and selects the node
        /// controller's current setting by matching its ToString name. If nothing matches, index 0
        /// is kept.
        /// </summary>
        public UIData datactrDiskConfig
        {
            get
            {
                serverDiskConfigUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
                serverDiskConfigUiData.drpdwnLstData.Items.Clear();
                try
                {
                ComputerDevice compDef = (ComputerDevice)serverProliantModelUiData.drpdwnLstData.DataArray[serverProliantModelUiData.drpdwnLstData.SelectedIndex];
                // Assumes the node already has a storage controller; as in the other getters,
                // a null controller is caught and logged.
                string strDefaultValue = computerNode.Motherboard.StorageController.Config.ToString();
                string[] strNameArray = Enum.GetNames(typeof(StorageControllerChip.EnumDiskConfig));
                foreach (string strName in strNameArray)
                {
                    serverDiskConfigUiData.drpdwnLstData.Items.Add(strName);
                }

                int iDefSel = 0;

                if (string.Empty != strDefaultValue)
                {
                    int i = 0;
                    foreach (string strItem in serverDiskConfigUiData.drpdwnLstData.Items)
                    {
                        if (strDefaultValue.Equals(strItem))
                        {
                            iDefSel = i;
                            break;
                        }
                        i++;
                    }
                }
                serverDiskConfigUiData.drpdwnLstData.SelectedIndex = iDefSel;
                serverDiskConfigUiData.drpdwnLstData.Sort();
                }
                catch (Exception e)
                {
                    Trace.WriteLine("Exception in class " + this.GetType().Name);
                    Trace.WriteLine(e.Message);
                }

                return serverDiskConfigUiData;
            }
            set
            {
                serverDiskConfigUiData.Copy(value);
                if (-1 != serverDiskConfigUiData.drpdwnLstData.SelectedIndex && string.Empty != serverDiskConfigUiData.drpdwnLstData.SelectedItem)
                {
                    // SelectedItem must be an enum name. Enum.Parse matches it ignoring case and
                    // throws on an unknown name, and this setter does not catch that.
                    StorageControllerChip.EnumDiskConfig sysHardDiskConfig = (StorageControllerChip.EnumDiskConfig)Enum.Parse(
                                typeof(StorageControllerChip.EnumDiskConfig), serverDiskConfigUiData.drpdwnLstData.SelectedItem, true);
                    computerNode.Motherboard.StorageController.Config = sysHardDiskConfig;
                }

            }
        }
        private UIData serverNodeIDUiData = new UIData();
        public UIData datactrNodeIDUiData
        {
            get
            {
                // The node's GUID as a string; the format field is not set here.
                serverNodeIDUiData.stringData = computerNode.GUID.ToString();
                return serverNodeIDUiData;
            }

        }
       
        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // The title uses the name cached by the name property, so it shows the last name
                // read or written there.
                ScreenTitle.stringData = Project.Name + ": System: Servers: " + serverNameUiData.stringData;
                return ScreenTitle;
            }

        }
        #endregion
		
      #endregion
        
}
}
