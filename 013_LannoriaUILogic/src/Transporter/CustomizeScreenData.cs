/*
 * Builds the data behind the tape customize screen: a media family dropdown, tape device dropdowns
 * filtered by that family, a table of tape devices already in the solution, button states and the
 * title. The selection runs media family to media definitions (GetMediaType), then to compatible
 * tape drives, then to automations or autoloaders that take those drives. Each candidate must also
 * pass an NSD qualification check against the ISV and OS definitions on the solution's server
 * nodes. strSelectedMedia drives every device lookup, so the media setter must be applied before
 * the device dropdowns are read. The three device dropdowns share strSelectedTapeDevice as their
 * remembered choice.
 */
using System;
using System.Collections.Specialized;
using Lannoria.Collection;
using Lannoria.Network;
using Lannoria.Network.Collection;
using Lannoria.UILogic.Comparators;
using Lannoria.Network.Node;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Query;
using Lannoria.Project;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.Qualification;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.UILogic.Transporter
{
	[Serializable]
	public class CustomizeScreenData : Transporter_
	{
		/// <summary>
		/// Shared by the Copy, Delete, Add and Recommend button properties, so all four return this
		/// same instance.
		/// </summary>
		public UIData customizeUiData = new UIData();
		public UIData customizeMediaUiData = new UIData();
		public UIData customizeTapeDeviceUiData = new UIData();
		public UIData customizeTapeAutomationUiData = new UIData();
		public UIData customizeTapeDriveUiData = new UIData();
		public UIData customizeTapeArrayUiData = new UIData();
		public UIData customizeTapeAutloaderUiData = new UIData();
		/// <summary>
		/// Selection state carried between requests: the getters fill these with a default when
		/// empty, and the setters update them from the posted dropdowns.
		/// </summary>
		public string strSelectedMedia = string.Empty;
		public string strSelectedTapeDeviceType = string.Empty;
		public string strSelectedTapeDevice = string.Empty;
		/// <summary>
		/// Context the caller sets before reading: SolutionNode scopes the tape device table, and
		/// solution is walked by IsQualifiedDevice and SetEnvironmentType. The title uses design
		/// and solution.
		/// </summary>
		public TopologyNode SolutionNode = null;
		public Design design = null;
		public Solution solution = null;
		/// <summary>
		/// Starts as InvalidEnum and is assigned only by SetEnvironmentType.
		/// </summary>
		private EnumEnvironmentType enumEnvironmentType = EnumEnvironmentType.InvalidEnum;

		#region CustomizeScreen.aspx data tranfer Object

		/// <summary>
		/// Lists the distinct tape media families from every media group and selects the remembered
		/// family, defaulting to the first one found.
		/// </summary>
		public UIData datactrddlMediaType
		{
			get
			{
				customizeMediaUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				customizeMediaUiData.drpdwnLstData.Items.Clear();
				StringCollection family = new StringCollection();
				foreach (Product.Definition.Accessories.MediaGroup item in ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup)
                {
                    foreach (Product.Definition.Accessories.MediaDefinition mediaDefinition in item.arrTapeMedia)
                    {
                        // A family is skipped if it is already listed, equals "Generic" or is
                        // empty. The list keeps the order in which families first appear.
                        if ((family.Contains(mediaDefinition.Family) == false) && (mediaDefinition.Family.Equals("Generic") == false) && (mediaDefinition.Family != string.Empty))
                        {
                            family.Add(mediaDefinition.Family);
                        }
                    }
                }
				int selectedIndex = 0;
				for (int i = 0; i < family.Count; i++)
				{
					string pName = family[i];
					customizeMediaUiData.drpdwnLstData.Items.Add(pName);
					customizeMediaUiData.drpdwnLstData.DataArray.Add(pName);
					// When nothing has been chosen yet, the first family becomes the choice. For
					// families ["X","Y"] with strSelectedMedia empty, it becomes "X" and
					// selectedIndex stays 0.
					if (strSelectedMedia == string.Empty)
					{
						strSelectedMedia = pName;
					}
					if (strSelectedMedia.Equals(pName))
					{
						selectedIndex = i;
					}
				}
				if (-1 == selectedIndex && customizeMediaUiData.drpdwnLstData.Items.Count > 0)
				{
					selectedIndex = 0;
				}
				customizeMediaUiData.drpdwnLstData.SelectedIndex = selectedIndex;
				// Writes the chosen family back so the device lookups that read strSelectedMedia
				// use the displayed value.
				strSelectedMedia = customizeMediaUiData.drpdwnLstData.Items[selectedIndex];
				customizeMediaUiData.drpdwnLstData.SelectedItem = strSelectedMedia;
				customizeMediaUiData.drpdwnLstData.Sort();
				return customizeMediaUiData;
			}
			set
			{
				// Records the posted family, which GetMediaType and so every device dropdown
				// depend on.
				customizeMediaUiData.Copy(value);
				if (-1 != customizeMediaUiData.drpdwnLstData.SelectedIndex)
				{
					strSelectedMedia = customizeMediaUiData.drpdwnLstData.SelectedItem;
				}
			}
		}

		/// <summary>
		/// Lists the tape devices in the solution as table rows in a fixed order: automation nodes
		/// first, then autoloader nodes, then standalone tape drive nodes.
		/// </summary>
		public UIData datactrListTapeDevice
		{
			get
			{
				customizeTapeDeviceUiData.format = EnumDataFormat.DF_TAPEDEVICEINFOLIST;
				customizeTapeDeviceUiData.tapedevInfoList.Clear();
				// The variable named automationNodes holds the autoloader nodes, and
				// tapeAutomationNodes holds the automation nodes.
				NodeMap automationNodes = Project.GetNodes(EnumNetworkNodeNames.AutoLoaderNode, SolutionNode);
				NodeMap tapeAutomationNodes = Project.GetNodes(EnumNetworkNodeNames.AutomationNode, SolutionNode);
				NodeMap tapeDriveNodes = Project.GetNodes(EnumNetworkNodeNames.TapeDriveNode, SolutionNode);

				foreach (AutomationNode item in tapeAutomationNodes)
				{
					Automation automation = item.DeviceDefinition;
					TapeDeviceInfo tapedevInfo = new TapeDeviceInfo();
					if (automation != null)
					{
						// The device name is left unset when the node has no device definition.
						tapedevInfo.TapeDevice = automation.ProductType.DisplayName;
					}
					// A library's drive count is the number of tape drive nodes attached to it.
					tapedevInfo.Drives = item.TapeDrives.Count;
					tapedevInfo.NodeId = item.GUID.ToString();
					foreach (TapeDriveNode tapeDriveNode in item.TapeDrives)
					{
						tapedevInfo.Tapes = tapedevInfo.Tapes;
					}
					tapedevInfo.DriveAllocation = "View";
					customizeTapeDeviceUiData.tapedevInfoList.Add(tapedevInfo);
				}

				foreach (AutoLoaderNode item in automationNodes)
				{
					AutoLoader autoLoader = item.DeviceDefinition;
					TapeDeviceInfo tapedevInfo = new TapeDeviceInfo();
					tapedevInfo.NodeId = item.GUID.ToString();
					if (autoLoader != null)
					{
						tapedevInfo.TapeDevice = autoLoader.ProductType.DisplayName;
					}
					tapedevInfo.Drives = item.TapeDrives.Count;
					foreach (TapeDriveNode tapeDriveNode in item.TapeDrives)
					{
						tapedevInfo.Tapes = tapedevInfo.Tapes;
					}
					tapedevInfo.DriveAllocation = "View";
					customizeTapeDeviceUiData.tapedevInfoList.Add(tapedevInfo);
				}

				foreach (TapeDriveNode item in tapeDriveNodes)
				{
					TapeDrive tapeDrive = item.DeviceDefinition as TapeDrive;
					TapeDeviceInfo tapedevInfo = new TapeDeviceInfo();
					tapedevInfo.NodeId = item.GUID.ToString();
					if (tapeDrive != null)
					{
						tapedevInfo.TapeDevice = tapeDrive.ProductType.DisplayName;
					}
					// A standalone drive node counts as one drive.
					tapedevInfo.Drives = 1;
					tapedevInfo.Tapes = tapedevInfo.Tapes;
					tapedevInfo.DriveAllocation = "View";
					customizeTapeDeviceUiData.tapedevInfoList.Add(tapedevInfo);
				}
				return customizeTapeDeviceUiData;

			}
			set
			{
				customizeTapeDeviceUiData.Copy(value);
			}
		}

		/// <summary>
		/// Button properties report a fixed true state, and their setters discard posted values.
		/// </summary>
		public UIData datactrbtnCopy
		{
			get
			{
				customizeUiData.format = EnumDataFormat.DF_BOOL;
				customizeUiData.boolData = true;
				return customizeUiData;
			}
			set
			{

			}
		}

		public UIData datactrbtnDelete
		{
			get
			{
				customizeUiData.format = EnumDataFormat.DF_BOOL;
				customizeUiData.boolData = true;
				return customizeUiData;
			}
			set
			{

			}
		}

		/// <summary>
		/// Fills the automation dropdown with qualified automations for the chosen media family,
		/// keeping DataArray aligned with Items so the setter can map the posted index back to a
		/// Device.
		/// </summary>
		public UIData datactrddlTapeAutomation
		{
			get
			{
				customizeTapeAutomationUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				customizeTapeAutomationUiData.drpdwnLstData.Items.Clear();
				customizeTapeAutomationUiData.drpdwnLstData.DataArray.Clear();
				DeviceMap automation = GetTapeAutomationData();
				// selectedIndex counts only qualified devices, because index advances only inside
				// the qualified branch.
				int selectedIndex = -1;
				int index = 0;
				foreach (Device d in automation)
				{
					if (IsQualifiedDevice(d))
					{
						customizeTapeAutomationUiData.drpdwnLstData.Items.Add(d.ProductType.DisplayName);
						customizeTapeAutomationUiData.drpdwnLstData.DataArray.Add(d);
						// With no remembered device, the first qualified one becomes the choice.
						// Otherwise the remembered name is matched. For qualified [A,B] and a
						// remembered "B", selectedIndex is 1. If no name matches, the fallback
						// below picks 0.
						if (string.Empty == strSelectedTapeDevice)
						{
							strSelectedTapeDevice = d.ProductType.Name;
							selectedIndex = index;
						}
						else if (strSelectedTapeDevice.Equals(d.ProductType.Name))
						{
							selectedIndex = index;
						}
						index++;
					}
				}
				// An empty list leaves SelectedIndex at -1.
				if (-1 == selectedIndex && customizeTapeAutomationUiData.drpdwnLstData.Items.Count > 0)
				{
					selectedIndex = 0;
				}
				customizeTapeAutomationUiData.drpdwnLstData.SelectedIndex = selectedIndex;
				customizeTapeAutomationUiData.drpdwnLstData.Sort();
				return customizeTapeAutomationUiData;
			}
			set
			{
				customizeTapeAutomationUiData.Copy(value);
				// Records the device type as a string tag together with its product name, which
				// the other dropdown getters also match against.
				if (-1 != customizeTapeAutomationUiData.drpdwnLstData.SelectedIndex)
				{
					Device d = (Device) customizeTapeAutomationUiData.drpdwnLstData.DataArray[customizeTapeAutomationUiData.drpdwnLstData.SelectedIndex];
					if (d != null)
					{
						strSelectedTapeDeviceType = "TapeAutomation";
						strSelectedTapeDevice = d.ProductType.Name;
					}
				}
			}
		}

		/// <summary>
		/// Collects automations that accept any tape drive compatible with any media type in the
		/// chosen family, keyed by product name. Returns an empty map when no family is selected.
		/// </summary>
		internal DeviceMap GetTapeAutomationData()
		{
			DeviceMap automations = new DeviceMap();
			DeviceMap tapeDrives = null;
			DeviceMap tapeAutomations = null;
			if (string.Empty != strSelectedMedia)
			{
				DeviceMap mediaTypes = GetMediaType();
				foreach (Device mediaType in mediaTypes)
				{
					if (mediaType.ProductType.Name != string.Empty)
					{
						// First stage: tape drives that take this media type.
						MediaTapeDriveComparator tapeDriveComparator3 = new MediaTapeDriveComparator(mediaType.ProductType.Name);
						tapeDrives = ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(tapeDriveComparator3);
						foreach (Device tapeDrive in tapeDrives)
						{
							// Second stage: automations that accept this drive.
							MediaTapeAutomationComparator autoComparator = new MediaTapeAutomationComparator(tapeDrive.ProductType.Name);
							tapeAutomations = ManagerDevice.Instance().ManagerStorage.ManagerAutomation.Query.FindAll(autoComparator);
							if (tapeAutomations != null)
							{
								foreach (Device tapeAutomation in tapeAutomations)
								{
									automations.Add(tapeAutomation.ProductType.Name, tapeAutomation);
								}
							}
						}
					}
				}
			}
			return automations;
		}

		/// <summary>
		/// Same selection logic as the automation dropdown, over tape drives that take the chosen
		/// media.
		/// </summary>
		public UIData datactrddlTapeDrive
		{
			get
			{
				customizeTapeDriveUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				customizeTapeDriveUiData.drpdwnLstData.Items.Clear();
				customizeTapeDriveUiData.drpdwnLstData.DataArray.Clear();
				int selectedIndex = -1;
				int index = 0; ;
				DeviceMap tapedrive = GetTapeDriveData();
				foreach (Device d in tapedrive)
				{
					if (IsQualifiedDevice(d))
					{
						customizeTapeDriveUiData.drpdwnLstData.Items.Add(d.ProductType.DisplayName);
						customizeTapeDriveUiData.drpdwnLstData.DataArray.Add(d);
						if (string.Empty == strSelectedTapeDevice)
						{
							strSelectedTapeDevice = d.ProductType.Name;
							selectedIndex = index;
						}
						else if (strSelectedTapeDevice.Equals(d.ProductType.Name))
						{
							selectedIndex = index;
						}
						index++;
					}
				}
				if (-1 == selectedIndex && customizeTapeDriveUiData.drpdwnLstData.Items.Count > 0)
				{
					selectedIndex = 0;
				}
				customizeTapeDriveUiData.drpdwnLstData.SelectedIndex = selectedIndex;
				customizeTapeDriveUiData.drpdwnLstData.Sort();
				return customizeTapeDriveUiData;
			}
			set
			{
				customizeTapeDriveUiData.Copy(value);
				if (-1 != customizeTapeDriveUiData.drpdwnLstData.SelectedIndex)
				{
					Device d = (Device) customizeTapeDriveUiData.drpdwnLstData.DataArray[customizeTapeDriveUiData.drpdwnLstData.SelectedIndex];
					if (d != null)
					{
						strSelectedTapeDeviceType = "TapeDrive";
						strSelectedTapeDevice = d.ProductType.Name;
					}
				}
			}
		}

		/// <summary>
		/// The tape array dropdown is always returned empty with no selection.
		/// </summary>
		public UIData datactrddlTapeArray
		{
			get
			{
				customizeTapeArrayUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				customizeTapeArrayUiData.drpdwnLstData.Items.Clear();
				customizeTapeArrayUiData.drpdwnLstData.SelectedIndex = -1;
				customizeTapeArrayUiData.drpdwnLstData.Sort();
				return customizeTapeArrayUiData;
			}
			set
			{

			}
		}

		/// <summary>
		/// Returns tape drives that take any media type in the chosen family, keyed by product
		/// name. It is empty when no family is selected, because GetMediaType returns an empty map
		/// then.
		/// </summary>
		internal DeviceMap GetTapeDriveData()
		{
			DeviceMap tapeDrives;
			DeviceMap mediaTypes = GetMediaType();
			DeviceMap driveMap = new DeviceMap();
			foreach (Device mediaType in mediaTypes)
			{
				if (mediaType.ProductType.Name != string.Empty)
				{
					MediaTapeDriveComparator tapeDriveComparator3 = new MediaTapeDriveComparator(mediaType.ProductType.Name);
					tapeDrives = ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(tapeDriveComparator3);
					foreach (Device tapedrive in tapeDrives)
					{
						driveMap.Add(tapedrive.ProductType.Name, tapedrive);
					}
				}
			}
			return driveMap;
		}

		/// <summary>
		/// Same selection logic as the automation dropdown, over autoloaders. The setter tags the
		/// type as "TapeAutoloader".
		/// </summary>
		public UIData datactrddlTapeAutloader
		{
			get
			{
				customizeTapeAutloaderUiData.format = EnumDataFormat.DF_DROPDOWNLIST;
				customizeTapeAutloaderUiData.drpdwnLstData.Items.Clear();
				customizeTapeAutloaderUiData.drpdwnLstData.DataArray.Clear();
				int selectedIndex = -1;
				int index = 0;
				DeviceMap tapeautoloader = GetTapeAutoloaderData();
				foreach (Device d in tapeautoloader)
				{
					if (IsQualifiedDevice(d))
					{
						customizeTapeAutloaderUiData.drpdwnLstData.Items.Add(d.ProductType.DisplayName);
						customizeTapeAutloaderUiData.drpdwnLstData.DataArray.Add(d);
						if (string.Empty == strSelectedTapeDevice)
						{
							strSelectedTapeDevice = d.ProductType.Name;
							selectedIndex = index;
						}
						else if (strSelectedTapeDevice.Equals(d.ProductType.Name))
						{
							selectedIndex = index;
						}
						index++;
					}
				}
				if (-1 == selectedIndex && customizeTapeAutloaderUiData.drpdwnLstData.Items.Count > 0)
				{
					selectedIndex = 0;
				}
				customizeTapeAutloaderUiData.drpdwnLstData.SelectedIndex = selectedIndex;
				customizeTapeAutloaderUiData.drpdwnLstData.Sort();
				return customizeTapeAutloaderUiData;
			}
			set
			{
				customizeTapeAutloaderUiData.Copy(value);
				if (-1 != customizeTapeAutloaderUiData.drpdwnLstData.SelectedIndex)
				{
					Device d = (Device) customizeTapeAutloaderUiData.drpdwnLstData.DataArray[customizeTapeAutloaderUiData.drpdwnLstData.SelectedIndex];
					if (d != null)
					{
						strSelectedTapeDeviceType = "TapeAutoloader";
						strSelectedTapeDevice = d.ProductType.Name;
					}
				}
			}
		}

		/// <summary>
		/// Same two-stage search as GetTapeAutomationData (media to drives to libraries), but it
		/// queries the autoloader catalogue with the autoloader comparator.
		/// </summary>
		internal DeviceMap GetTapeAutoloaderData()
		{
			DeviceMap tapeDrives = null;
			DeviceMap tapeAutoloaders = null;
			DeviceMap mediaTypes = GetMediaType();
			DeviceMap autoloaderMap = new DeviceMap();
			foreach (Device mediaType in mediaTypes)
			{
				if (mediaType.ProductType.Name != string.Empty)
				{
					MediaTapeDriveComparator tapeDriveComparator3 = new MediaTapeDriveComparator(mediaType.ProductType.Name);
					tapeDrives = ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindAll(tapeDriveComparator3);
					foreach (Device tapeDrive in tapeDrives)
					{
						MediaTapeAutoloaderComparator autoComparator = new MediaTapeAutoloaderComparator(tapeDrive.ProductType.Name);
						tapeAutoloaders = ManagerDevice.Instance().ManagerStorage.ManagerAutoLoader.Query.FindAll(autoComparator);
						if (tapeAutoloaders != null)
						{
							foreach (Device tapeAutoloader in tapeAutoloaders)
							{
								autoloaderMap.Add(tapeAutoloader.ProductType.Name, tapeAutoloader);
							}
						}
					}
				}
			}
			return autoloaderMap;
		}

		public UIData datactrbtnAdd
		{
			get
			{
				customizeUiData.format = EnumDataFormat.DF_BOOL;
				customizeUiData.boolData = true;
				return customizeUiData;
			}
			set
			{

			}
		}

		public UIData datactrbtnRecommend
		{
			get
			{
				customizeUiData.format = EnumDataFormat.DF_BOOL;
				customizeUiData.boolData = true;
				return customizeUiData;
			}
			set
			{

			}
		}

		/// <summary>
		/// Needs Project, design and solution set. Names "P", "D" and "S" give "P: System: D:
		/// Solution Sets: S: Customize".
		/// </summary>
		public UIData datactrtxtScreenTitle
		{
			get
			{
				ScreenTitle.format = EnumDataFormat.DF_STRING;
				ScreenTitle.stringData = Project.Name + ": System: " + design.Name + ": Solution Sets: " + solution.Name + ": Customize";
				return (ScreenTitle);
			}
		}

		/// <summary>
		/// Maps each media definition whose family equals strSelectedMedia, keyed by its product
		/// name.
		/// </summary>
		internal DeviceMap GetMediaType()
		{
			DeviceMap mediaType = new DeviceMap();
			string sMedia = strSelectedMedia;
			// No family chosen gives an empty map, so every lookup built on this one returns
			// nothing.
			if (string.Empty == strSelectedMedia)
			{
				return mediaType;
			}
			DeviceMap mg = ManagerDevice.Instance().ManagerAccessories.ManagerMediaGroup;
			foreach (Product.Definition.Accessories.MediaGroup mediaGroup in mg)
			{
				foreach (Product.Definition.Accessories.MediaDefinition MediaDef in mediaGroup.arrTapeMedia)
				{
					// The match is an exact, case-sensitive string equality on the family.
					if (MediaDef.Family.Equals(sMedia))
					{
						mediaType.Add(MediaDef.ProductName, MediaDef);
					}
				}
			}
			return mediaType;
		}

		/// <summary>
		/// Takes the environment type of the first job found on any ISV of any computer node in the
		/// solution and stops there. The value is left unchanged if no job exists.
		/// </summary>
		internal void SetEnvironmentType()
		{
			bool isEnvPhysical = false;
			foreach (Lannoria.Network.Node.Node node in solution.Node.Devices)
			{
				if (node is ComputerNode)
				{
					ComputerNode compNode = (ComputerNode) node;
					foreach (ISVNode isv in compNode.ISV)
					{
						foreach (Job job in isv.Jobs)
						{
							// The isEnvPhysical flag only carries the break out through the three
							// nested loops.
							enumEnvironmentType = job.EnumEnvironmentType;
							isEnvPhysical = true;
							break;
						}
						if (isEnvPhysical)
						{
							break;
						}
					}
					if (isEnvPhysical)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Checks whether a candidate device is NSD-qualified alongside the solution's software.
		/// Null returns false.
		/// </summary>
		private bool IsQualifiedDevice(Device storage)
		{
			if (storage == null)
			{
				return false;
			}
			bool retVal = true;
			Query collection = new Query();
			// Adds the candidate under its most specific checked type, which may select a
			// different Add overload on Query.
			if (storage is Automation)
			{
				collection.Add(storage as Automation);
			}
			else if (storage is AutoLoader)
			{
				collection.Add(storage as AutoLoader);
			}
			else if (storage is SubSystem)
			{
				collection.Add(storage as SubSystem);
			}
			else
			{
				collection.Add(storage);
			}
			// Only ServerNode devices add to the check: each of their ISV definitions except
			// "ISV_Undecided", and each of their OS definitions.
			foreach (Lannoria.Network.Node.Node node in solution.Node.Devices)
			{
				if (node is ServerNode)
				{
					ServerNode sNode = (ServerNode) node;
					foreach (ISVNode isvd in sNode.ISV)
					{
						if (isvd.DeviceDefinition != null && !isvd.DeviceDefinition.ProductType.Name.Equals("ISV_Undecided"))
						{
							collection.Add(isvd.DeviceDefinition);
						}
					}
					foreach (Lannoria.Network.Node.OS.OSNode osd in sNode.OS)
					{
						if (osd.DeviceDefinition != null)
						{
							collection.Add(osd.DeviceDefinition);
						}
					}
				}
			}
			// The qualification result decides the return value directly.
			Qualification.Qualification qualification = ManagerQualification.Instance().GetQualification(EnumQualificationType.NSD);
			retVal = qualification.IsValid(collection);

			return retVal;
		}
		#endregion

	}
}
