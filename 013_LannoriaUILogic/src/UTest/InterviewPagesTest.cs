/*
 * Drives the interview pages end to end as the forms do. Each test builds a fresh project with
 * Start and walks the pages by sending a screen and operation pair through Request, together with
 * the parent and node IDs a form would pass. It edits the control data of the screen that comes
 * back, then checks either the next screen or the project read back by SaveAndOpen. The shared
 * Params object carries the current project, the mode and the node IDs that later requests reuse,
 * so the order of requests inside a test matters. Shown, Select and Connect set list state on a
 * screen before the request that leaves it.
 */
using System;
using System.IO;
using NUnit.Framework;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.UTest
{
	/// <summary>
	/// The interview pages, one test each, driven through Handler.ProcessRequest as the forms
	/// drive them; what a page takes in is checked in the project after it is saved and opened
	/// again (ManagerProject's persistence, as File Save and Open use it).
	/// </summary>
	[TestFixture]
	public class InterviewPagesTest : HandlerRequests
	{
		/// <summary>
		/// What UpdateProject writes for combo boxes left as they were shown.
		/// </summary>
		private void Shown(params UIControl[] controls)
		{
			// Each control is expected to hold a drop-down list in UiData; the list is changed in
			// place on the screen that the next request reads.
			foreach (UIControl control in controls)
			{
				DropDownList list = control.UiData.drpdwnLstData;
				// An empty list is forced to index -1 and a non-empty one keeps its index; for
				// example, three items at index 1 stay at 1.
				list.SelectedIndex = list.Items.Count == 0 ? -1 : list.SelectedIndex;
				// The item text is derived from the index, so the two always agree: -1 gives an
				// empty string, and index 1 gives Items[1].
				list.SelectedItem = list.SelectedIndex < 0 ? string.Empty : list.Items[list.SelectedIndex];
			}
		}

		/// <summary>
		/// A new project on the system page, as LannoriaForm starts one in the interviewer.
		/// </summary>
		private SystemScreen Start(bool arrays, bool network)
		{
			// A new Parameters object per test, so no project, mode or node ID is carried over
			// from an earlier test.
			Params = new Parameters();
			// The GUID suffix gives every run its own project name, and SaveAndOpen later uses
			// that name for the file it writes and deletes.
			Params.currentProject = new Lannoria.Project.ManagerProject().Persistance.Create("TempPath", "InterviewPagesTest-" + Guid.NewGuid().ToString());
			Params.Mode = EnumAppMode.Interviewer;
			// The splash request comes first, before any project page is asked for.
			Request(EnumScreens.SplashScreen, EnumOperations.OPR_STARTSIZING, string.Empty, string.Empty);
			// The project is clicked by name, and the returned page's hidden node ID is what its
			// Next is sent with.
			ProjectScreen project = (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, Params.currentProject.Name);
			SystemScreen system = (SystemScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_NEXT, string.Empty, project.ctrlhidNodeID.UiData.stringData);
			// These three flags are set on the returned system page and are read only by whichever
			// request leaves it next; ParameterAndPreferencePages turns the schedule flag back on
			// through the returned screen.
			system.ctrlchkExternalDiskArray.UiData.boolData = arrays;
			system.ctrlchkNetworkComponent.UiData.boolData = network;
			system.ctrlrbtnAutoScheduleCalc.UiData.boolData = false;
			return system;
		}

		/// <summary>
		/// The server page from the system page's Next: server "Mail", a DL3380.
		/// </summary>
		private ServerScreen NewServer()
		{
			// In every test here, Next from the system page gives the server page, whatever the
			// array and network flags are.
			ServerScreen server = (ServerScreen) Request(EnumScreens.SystemScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			server.ctrlServerName.UiData.stringData = "Mail";
			// The family is chosen and the page refreshed before a model is picked, because the
			// model list is the one the refresh fills for that family.
			Select(server.ctrlServerModel, "RackLine");
			// Params.NodeID names the server being edited; both refreshes pass it.
			server = (ServerScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_REFRESH, string.Empty, Params.NodeID);
			// The second refresh fills the model-dependent lists, such as the operating systems
			// and the disk controller that ServerPage checks.
			Select(server.ctrlModelName, "DL3380 2U rack server");
			return (ServerScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_REFRESH, string.Empty, Params.NodeID);
		}

		/// <summary>
		/// Saves the project where File Save puts it and opens it again, as File Open does.
		/// </summary>
		private Lannoria.Project.Project SaveAndOpen()
		{
			// Save and Load use the same manager, and the same folder and name, so Load reads back
			// exactly the file Save wrote.
			Lannoria.Project.ManagerProject manager = new Lannoria.Project.ManagerProject();
			manager.Persistance.Save(ProjectFolder, Params.currentProject);
			try
			{
				// The return value is computed before the finally block runs, so the deletion
				// happens only after loading.
				return manager.Persistance.Load(ProjectFolder, Params.currentProject.Name);
			}
			finally
			{
				// The finally block removes the file even when Load throws, so a failing test
				// leaves no project file behind.
				File.Delete(ProjectFolder + Params.currentProject.Name + ".xml");
			}
		}

		[Test]
		public void SystemPage()
		{
			// Both check boxes are on and the automatic schedule is off, matching the three
			// assertions below.
			Start(true, true);
			// The page must be left with Next before saving; the flags are only checked in the
			// project read back afterwards.
			Assert.IsInstanceOf(typeof(ServerScreen), Request(EnumScreens.SystemScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty));
			Lannoria.Project.Project opened = SaveAndOpen();
			Assert.IsTrue(opened.System.ExternalDiskArray);
			Assert.IsTrue(opened.System.NetworkComponent);
			Assert.IsFalse(opened.System.AutoscheduleCalculation);
		}

		[Test]
		public void ServerPage()
		{
			Start(false, false);
			ServerScreen server = NewServer();
			// The model picked offers its operating systems and its integrated disk controller.
			Assert.Contains("WinServer 2003 (32-bit)", server.ctrlOS.UiData.drpdwnLstData.Items);
			Assert.Contains("Array controller 640", server.ctrlDiskController.UiData.drpdwnLstData.Items);
			// Every family offered lists its models.
			CollectionAssert.AreEqual(new[] { "RackLine", "UnixLine" }, server.ctrlServerModel.UiData.drpdwnLstData.Items);
			// The first server's ID is kept here because Params.NodeID moves to the second server
			// once it is created.
			string mail = Params.NodeID;
			// Next stores the Mail server before a second one is started from the server list.
			Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, mail);
			// A second server of another family; the first one's page shows its own family again.
			server = (ServerScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			server.ctrlServerName.UiData.stringData = "Unix";
			Select(server.ctrlServerModel, "UnixLine");
			// Refresh, then Next, stores the Unix server with its family.
			Request(EnumScreens.ServerScreen, EnumOperations.OPR_REFRESH, string.Empty, Params.NodeID);
			Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			// Clicking Mail again rebuilds its page from the stored server, so the family shown
			// comes from Mail and not from the last page.
			server = (ServerScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_CLICKED, string.Empty, mail);
			DropDownList family = server.ctrlServerModel.UiData.drpdwnLstData;
			Assert.AreEqual("RackLine", family.Items[family.SelectedIndex]);
			Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, mail);
			// Servers met before Mail must be the UnixLine model; the loop stops at Mail, so any
			// server after it goes unchecked.
			foreach (ServerNode node in SaveAndOpen().Equipment.Node.Servers)
			{
				Assert.AreEqual(node.Name == "Mail" ? "Server_DL3380" : "Server_UX4640", node.DeviceDefinition.ProductType.Name);
				if (node.Name == "Mail")
				{
					// The controller is checked for Mail only, and the method returns at once,
					// skipping the Assert.Fail below.
					Assert.AreEqual("DiskDriveController_SA640", node.Motherboard.StorageController.DeviceDefinition.ProductType.Name);
					return;
				}
			}
			// Reached only when no stored server is named Mail.
			Assert.Fail("no server Mail");
		}

		[Test]
		public void InternalDiskPages()
		{
			Start(false, false);
			NewServer();
			// Next from the server page with a stored server opens that server's first internal
			// disk page.
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			disk.ctrltxtVolumeName.UiData.stringData = "Mailstore";
			// Capacity is an integer while growth and remote bandwidth are floats; the decimals in
			// 7.5 are checked again after the page is reopened.
			disk.ctrltxtDriveCapacity.UiData.intData = 120;
			disk.ctrltxtGblAnnGrowth.UiData.floatData = 7.5f;
			Select(disk.ctrlddlWorkload, "Database (2:1 compression)");
			disk.ctrlchkDiskSharing.UiData.boolData = true;
			disk.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData = 25;
			// The parent ID is the server; the page's own node ID keys the disk in
			// HardDiskInternal below. Both are passed on every later request from this page.
			string server = disk.ctrlhidParentNodeID.UiData.stringData;
			string volume = disk.ctrlhidNodeID.UiData.stringData;
			// Leaving with Next stores the disk, and the summary lists exactly one.
			InternalDiskSummaryScreen disks = (InternalDiskSummaryScreen) Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, server, volume);
			Assert.AreEqual(1, disks.Count);

			// The volume page opened again from the tree shows the decimals it was given.
			disk = (InternalDiskDetailsScreen) Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_CLICKED, server, volume);
			Assert.AreEqual(7.5f, disk.ctrltxtGblAnnGrowth.UiData.floatData);
			Assert.AreEqual(25f, disk.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData);

			// Both hidden IDs are GUID strings; they index the opened project's servers and disks.
			HardDiskNode saved = SaveAndOpen().Equipment.Node.Servers[new Guid(server)].HardDiskInternal[new Guid(volume)];
			// The 25 percent remote bandwidth comes back as the disk's AverageUsage, not as a
			// volume field.
			Assert.AreEqual(25, saved.AverageUsage.Normalized);
			// Every volume of the disk is checked against what the page was given.
			foreach (VolumeNode node in saved.Volumes)
			{
				Assert.AreEqual("Mailstore", node.Name);
				Assert.AreEqual(7.5, node.GrowthRateAnnual.Normalized);
				// The workload text "Database (2:1 compression)" comes back as
				// EnumWorkload.Database.
				Assert.AreEqual(Lannoria.Network.Node.Workload.EnumWorkload.Database, node.WorkLoad.Type);
				Assert.IsTrue(node.Shared);
			}
		}

		[Test]
		public void ExternalArrayPages()
		{
			// Arrays are on and the network is off; the array pages are reached from the array
			// list's New, not from a Next chain.
			Start(true, false);
			// The server page this returns is not used; the request moves the interview past the
			// system page.
			Request(EnumScreens.SystemScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			ExternalArrayScreen array = (ExternalArrayScreen) Request(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			array.ctrltxtArrayName.UiData.stringData = "ArrayA";
			array.ctrltxtArrayCapacity.UiData.floatData = 500;
			array.ctrltxtGblAnnGrowth.UiData.floatData = 5;
			Select(array.ctrlddlWorkload, "Images (1:1 compression)");
			array.ctrlchkDiskSharing.UiData.boolData = true;
			array.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData = 10;
			// The array's node ID is the key for the Next, the reopening click and the RAIDs
			// lookup.
			string node = array.ctrlhiDNodeID.UiData.stringData;
			// Next stores the array, and the summary counts one.
			ExternalArraySummaryScreen arrays = (ExternalArraySummaryScreen) Request(EnumScreens.ExternalArrayScreen, EnumOperations.OPR_NEXT, string.Empty, node);
			Assert.AreEqual(1, arrays.Count);

			// Reopening the array page shows the same capacity and bandwidth that were entered.
			array = (ExternalArrayScreen) Request(EnumScreens.ExternalArrayScreen, EnumOperations.OPR_CLICKED, string.Empty, node);
			Assert.AreEqual(500f, array.ctrltxtArrayCapacity.UiData.floatData);
			Assert.AreEqual(10f, array.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData);

			// The opened project's RAIDs are indexed by the array's GUID.
			RAIDNode saved = SaveAndOpen().Equipment.Node.RAIDs[new Guid(node)];
			Assert.AreEqual("ArrayA", saved.Name);
			Assert.IsTrue(saved.IsShared);
			foreach (VolumeNode volume in saved.Volumes)
			{
				// The page's capacity of 500 is compared with a 500 Giga data quantity, both
				// normalized, so the value entered is stored as gigabytes.
				Assert.AreEqual(new Lannoria.Common.Quantity.Data(500, Lannoria.Common.Quantity.Multiplier.Giga).Normalized, volume.UsedSize.Normalized);
				// A growth of 5 comes back unchanged, and the "Images (1:1 compression)" workload
				// comes back as EnumWorkload.Image.
				Assert.AreEqual(5, volume.GrowthRateAnnual.Normalized);
				Assert.AreEqual(Lannoria.Network.Node.Workload.EnumWorkload.Image, volume.WorkLoad.Type);
				// Only the first volume is checked; Assert.Fail runs only when the array has none.
				return;
			}
			Assert.Fail("the array has no volume");
		}

		/// <summary>
		/// Network page: a Fibre Channel switch from the catalogue, copied; Connection page: the
		/// switch connects to an array, an Ethernet switch is refused there with the code's
		/// message and connects to the server, and connections are deleted.
		/// </summary>
		[Test]
		public void NetworkAndConnectionPages()
		{
			Start(true, true);
			NewServer();
			ExternalArrayScreen array = (ExternalArrayScreen) Request(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			// The first disk configuration offered is chosen so the array can be stored with Next.
			Select(array.ctrlddlDiskConfig, array.ctrlddlDiskConfig.UiData.drpdwnLstData.Items[0]);
			array.ctrltxtArrayName.UiData.stringData = "ArrayA";
			Request(EnumScreens.ExternalArrayScreen, EnumOperations.OPR_NEXT, string.Empty, array.ctrlhiDNodeID.UiData.stringData);

			// Next from the array list opens the network page.
			NetworkScreen network = (NetworkScreen) Request(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			network.ctrltxtNetworkName.UiData.stringData = "LAN1";
			// The three lists are left as shown, so LAN1 is stored with the default device, type
			// and model.
			Shown(network.ctrlddlDeviceType, network.ctrlddlNetworkType, network.ctrlddlNetworkModel);
			// New stores the network on the page and returns the page ready for another.
			network = (NetworkScreen) Request(EnumScreens.NetworkScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			// Choosing FC and refreshing fills the model list with Fibre Channel models.
			Select(network.ctrlddlNetworkType, "FC");
			network = (NetworkScreen) Request(EnumScreens.NetworkScreen, EnumOperations.OPR_REFRESH, string.Empty, string.Empty);
			Assert.Contains("16-port 2Gb Fibre Channel switch", network.ctrlddlNetworkModel.UiData.drpdwnLstData.Items);
			network.ctrltxtNetworkName.UiData.stringData = "SAN1";
			// As for LAN1, Shown makes the lists' items agree with their indexes before New stores
			// SAN1.
			Shown(network.ctrlddlDeviceType, network.ctrlddlNetworkType, network.ctrlddlNetworkModel);
			network = (NetworkScreen) Request(EnumScreens.NetworkScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			// LAN1 and SAN1 are both listed.
			Assert.AreEqual(2, network.ctrllstNetworkInfoList.UiData.networkInfoList.Count);
			foreach (NetworkInfo info in network.ctrllstNetworkInfoList.UiData.networkInfoList)
			{
				// Only SAN1 is marked, so Copy duplicates just that network.
				info.IsSelected = info.Name == "SAN1";
			}
			network = (NetworkScreen) Request(EnumScreens.NetworkScreen, EnumOperations.OPR_COPY, string.Empty, string.Empty);
			// Three entries now: LAN1, SAN1 and the copy of SAN1.
			Assert.AreEqual(3, network.ctrllstNetworkInfoList.UiData.networkInfoList.Count);
			foreach (NetworkInfo info in network.ctrllstNetworkInfoList.UiData.networkInfoList)
			{
				// Every entry that is not LAN1 must carry the Fibre Channel model, so the copy
				// kept SAN1's model.
				Assert.AreEqual(info.Name == "LAN1" ? "24-port gigabit Ethernet switch" : "16-port 2Gb Fibre Channel switch", info.Model);
			}

			// Next from the network page opens the connection page.
			ConnectionScreen connection = (ConnectionScreen) Request(EnumScreens.NetworkScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			// The test requires the infrastructure map to return null for the key -1 rather than
			// throw.
			Assert.IsNull(connection.ctrllstInfrastructure.UiData.NodeInfoMap[-1]);
			// The Ethernet switch to the array is refused; Connect reports false because the
			// connection count did not grow.
			Assert.IsFalse(Connect(connection, "LAN1", "ArrayA"));
			// The refusal leaves its message on the page.
			StringAssert.StartsWith("Failed to establish a connection", connection.ctrlstrErrorMessage.UiData.stringData);
			Assert.IsTrue(Connect(connection, "SAN1", "ArrayA"));
			// Next asks that every server and array be connected.
			Assert.IsFalse(connection.ValidateConnections());
			// Connecting LAN1 to Mail leaves every server and array connected, so validation now
			// passes.
			Assert.IsTrue(Connect(connection, "LAN1", "Mail"));
			Assert.IsTrue(connection.ValidateConnections());
			// The earlier refusal message is empty again after successful connections.
			Assert.AreEqual(string.Empty, connection.ctrlstrErrorMessage.UiData.stringData);
			Assert.AreEqual(2, connection.ctrllstConnection.UiData.ConnectionMap.Count);
			// Both connections are stored as edges in the saved project.
			Assert.AreEqual(2, SaveAndOpen().Equipment.Node.Edges.Count);

			// Every connection is marked so that the Delete request below removes all of them.
			foreach (Connection each in connection.ctrllstConnection.UiData.ConnectionMap)
			{
				each.IsSelected = true;
			}
			connection = (ConnectionScreen) Request(EnumScreens.ConnectionScreen, EnumOperations.OPR_DELETE, string.Empty, string.Empty);
			// After the delete, the connection list is empty.
			Assert.AreEqual(0, connection.ctrllstConnection.UiData.ConnectionMap.Count);
		}

		[Test]
		public void ServerlessBackupModelOnTheNetworkPage()
		{
			Start(false, true);
			NewServer();
			// With the network on and no arrays, Next from the server list opens the network page.
			NetworkScreen network = (NetworkScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			Select(network.ctrlddlDeviceType, "ServerlessBackup");
			// The device type is refreshed before a network type is picked, since the type list
			// follows the device type.
			network = (NetworkScreen) Request(EnumScreens.NetworkScreen, EnumOperations.OPR_REFRESH, string.Empty, string.Empty);
			Select(network.ctrlddlNetworkType, "FC");
			network = (NetworkScreen) Request(EnumScreens.NetworkScreen, EnumOperations.OPR_REFRESH, string.Empty, string.Empty);
			Assert.Contains("Server-less backup (extended copy) engine", network.ctrlddlNetworkModel.UiData.drpdwnLstData.Items);
			// The backup engine model leaves the port speed field empty.
			Assert.AreEqual(string.Empty, network.ctrltxtPortSpeed.UiData.stringData);
		}

		/// <summary>
		/// With the automatic schedule, the server list leads to Parameters; its priorities and
		/// device kinds, and the Preferences page's tape technologies, region and backup
		/// application, come back with the project.
		/// </summary>
		[Test]
		public void ParameterAndPreferencePages()
		{
			// The automatic schedule is turned on through the page that Start returns, before that
			// page is left.
			Start(false, false).ctrlrbtnAutoScheduleCalc.UiData.boolData = true;
			NewServer();
			// The disk, disk summary and adapter pages are each passed with Next, unchanged, to
			// reach the server list.
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			string server = disk.ctrlhidParentNodeID.UiData.stringData;
			Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, server, disk.ctrlhidNodeID.UiData.stringData);
			Request(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			// With the automatic schedule on, Next from the server list opens the Parameters page.
			ParameterScreen parameter = (ParameterScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			// The lists not chosen below are left as shown, so each has a consistent item.
			Shown(parameter.ctrlddlCapacity, parameter.ctrlddlManageability, parameter.ctrlddlReliability, parameter.ctrlddlScalability, parameter.ctrlddlAvaialibilty, parameter.ctrlddlMediaRetention);
			Select(parameter.ctrlddlCost, "Low");
			Select(parameter.ctrlddlPerformance, "High");
			parameter.ctrlchkTapeAutomation.UiData.boolData = false;
			// Params.ParentNodeid holds the design's name on this page, and it is passed as the
			// parent ID to the pages that follow.
			string design = Params.ParentNodeid;

			// Next from Parameters opens Preferences and stores what Parameters holds.
			PreferenceScreen preference = (PreferenceScreen) Request(EnumScreens.ParameterScreen, EnumOperations.OPR_NEXT, design, string.Empty);
			preference.ctrlchkDAT.UiData.boolData = true;
			Select(preference.ctrlddlRegion, "Europe");
			Select(preference.ctrlddlDataProtectionSW, "Backup Suite");
			// Shown is called so the ISV list has a consistent item when Back leaves the page.
			Shown(preference.ctrlddlSolnQualBasedonISV);
			// Back leaves Preferences and stores its choices.
			Request(EnumScreens.PreferenceScreen, EnumOperations.OPR_BACK, design, string.Empty);

			// The project is saved and opened here, so it holds Europe as the region.
			Lannoria.Project.Project opened = SaveAndOpen();
			// The page is left once more with another region before the opened project is shown.
			preference = (PreferenceScreen) Request(EnumScreens.ParameterScreen, EnumOperations.OPR_NEXT, design, string.Empty);
			// US is stored in the project object still in Params, not in the opened copy.
			Select(preference.ctrlddlRegion, "US");
			Request(EnumScreens.PreferenceScreen, EnumOperations.OPR_BACK, design, string.Empty);
			// From here the pages and assertions see the opened project, which still has Europe.
			Params.currentProject = opened;
			// Designs is indexed by the design's name.
			Lannoria.Project.PreferencesParameters saved = Params.currentProject.Designs[design].PreferencesParameters;
			Assert.AreEqual(Lannoria.Project.EnumLevel.Low, saved.DesiredLevelCost);
			Assert.AreEqual(Lannoria.Project.EnumLevel.High, saved.DesiredLevelPerformance);
			Assert.IsFalse(saved.ModifyTapeAutomation);
			// The DAT box ticked on Preferences is kept as a tape technology.
			Assert.IsTrue(saved.TapeTechnologies.Contains(Lannoria.Product.Definition.Storage.EnumTapeTechnology.DAT));

			// The opened project's Preferences page shows what was chosen.
			preference = (PreferenceScreen) Request(EnumScreens.ParameterScreen, EnumOperations.OPR_NEXT, design, string.Empty);
			// The region shown is Europe, since the US choice went to the older project object.
			DropDownList region = preference.ctrlddlRegion.UiData.drpdwnLstData;
			Assert.AreEqual("Europe", region.Items[region.SelectedIndex]);
			DropDownList software = preference.ctrlddlDataProtectionSW.UiData.drpdwnLstData;
			Assert.AreEqual("Backup Suite", software.Items[software.SelectedIndex]);
		}

		/// <summary>
		/// Backup schedules: a new schedule with its server, strategy, type, days and backup sets,
		/// then a volume assigned to it on the assignment page.
		/// </summary>
		[Test]
		public void SchedulePages()
		{
			Start(false, false);
			NewServer();
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			disk.ctrltxtVolumeName.UiData.stringData = "Mailstore";
			string server = disk.ctrlhidParentNodeID.UiData.stringData;
			Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, server, disk.ctrlhidNodeID.UiData.stringData);
			// The server has a Fibre Channel card beside its SCSI ports.
			HBAScreen hba = (HBAScreen) Request(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			Select(hba.ctrlddlHBA, "FibreChannel");
			hba = (HBAScreen) Request(EnumScreens.HBAScreen, EnumOperations.OPR_REFRESH, server, string.Empty);
			Select(hba.ctrlddlHBAModel, "2Gb Fibre Channel host bus adapter");
			// New stores the adapter; Next then leaves the adapter page.
			Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEW, server, string.Empty);
			Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			// With the automatic schedule off, Next from the server list opens the schedule page.
			ScheduleScreen schedule = (ScheduleScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			schedule.ctrltxtJobName.UiData.stringData = "Nightly";
			Select(schedule.ctrlddlServers, "Mail");
			Select(schedule.ctrlddlServerType, "SAN");
			// The first backup strategy offered is taken, whatever it is.
			Select(schedule.ctrlddlBackupStrategy, schedule.ctrlddlBackupStrategy.UiData.drpdwnLstData.Items[0]);
			schedule.ctrltxtBackupSetsCount.UiData.intData = 3;
			// Next is sent with the job's name as the node ID and opens the assignment page.
			AssignScheduleScreen assign = (AssignScheduleScreen) Request(EnumScreens.ScheduleScreen, EnumOperations.OPR_NEXT, string.Empty, "Nightly");
			Select(assign.ctrlddlBackupJobs, "Nightly");
			// A volume is named as server, backslash, volume name.
			Select(assign.ctrlddlVolumes, "Mail\\Mailstore");
			// Select adds one assignment of the chosen volume to the chosen job.
			assign = (AssignScheduleScreen) Request(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_SELECT, string.Empty, string.Empty);
			Assert.AreEqual(1, assign.ctrllstJobAssignInfoList.UiData.jobAssignInfoList.Count);
			// Next from the assignment page shows the schedule list with the one job.
			ScheduleSummaryScreen schedules = (ScheduleSummaryScreen) Request(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			Assert.AreEqual(1, schedules.Count);
			// A LAN job cannot join the project's SAN job, and the check says why.
			string message = string.Empty;
			Assert.IsFalse(new ScheduleValidations().IsValidJobType(Params.currentProject.Equipment.Node, Lannoria.Network.EnumEnvironmentType.LAN, ref message));
			StringAssert.Contains("SAN", message);
			// The default tape drive of the first job is linked by its Fibre Channel connector only.
			foreach (Lannoria.Network.Node.Node node in Params.currentProject.Equipment.Node.Devices)
			{
				if (node is NearlineStoragePlaceholder)
				{
					Assert.AreEqual(Lannoria.Network.Connector.EnumPhysicalConnector.FC_2GB, ((NearlineStoragePlaceholder) node).ExternalConnector.Type);
				}
			}

			// Saved before the delete below, so the opened server still has the job.
			ServerNode saved = SaveAndOpen().Equipment.Node.Servers[new Guid(server)];
			// Delete on the schedule list removes the job marked selected.
			((ScheduleInfo) schedules.ctrllstScheduleInfoList.UiData.scheduleInfoList[0]).IsSelected = true;
			// Delete is applied to the project in Params; the opened copy saved above keeps its
			// job.
			schedules = (ScheduleSummaryScreen) Request(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_DELETE, string.Empty, string.Empty);
			Assert.AreEqual(0, schedules.Count);
			// The first job found is checked and the method returns; Assert.Fail runs only if
			// there is none.
			foreach (Lannoria.Network.Node.Application.ISV.ISVNode isv in saved.ISV)
			{
				foreach (Lannoria.Network.Node.Application.ISV.Job job in isv.Jobs)
				{
					Assert.AreEqual("Nightly", job.Name);
					Assert.AreEqual(Lannoria.Network.EnumEnvironmentType.SAN, job.EnumEnvironmentType);
					// One path, matching the single volume assignment made above.
					Assert.AreEqual(1, job.Paths.Count);
					return;
				}
			}
			Assert.Fail("no job");
		}

		/// <summary>
		/// Copy on the server list: a new server in the same project with the same model and
		/// volume under new GUIDs; the original keeps its own.
		/// </summary>
		[Test]
		public void CopyServer()
		{
			Start(false, false);
			NewServer();
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			disk.ctrltxtVolumeName.UiData.stringData = "Mailstore";
			string server = disk.ctrlhidParentNodeID.UiData.stringData;
			Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, server, disk.ctrlhidNodeID.UiData.stringData);
			Request(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			// Next from the adapter page gives the server list.
			ServerSummaryScreen servers = (ServerSummaryScreen) Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			((ServerInfo) servers.ctrllstServerInfoList.UiData.servrInfoList[0]).IsSelected = true;
			// Copy duplicates the marked server in the same project.
			servers = (ServerSummaryScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_COPY, string.Empty, string.Empty);
			Assert.AreEqual(2, servers.ctrllstServerInfoList.UiData.servrInfoList.Count);

			// The server count and the copy are checked on the opened project.
			Lannoria.Network.Node.NetworkTopology.TopologyNode topology = SaveAndOpen().Equipment.Node;
			Assert.AreEqual(2, topology.Servers.Count);
			ServerNode original = topology.Servers[new Guid(server)];
			foreach (ServerNode copy in topology.Servers)
			{
				// The original is skipped by reference; every other server is taken to be the
				// copy.
				if (copy == original)
				{
					continue;
				}
				// The copy's name is the original's with "Copy of " in front.
				Assert.AreEqual("Copy of Mail", copy.Name);
				Assert.AreSame(topology, copy.Parent);
				Assert.AreEqual("Server_DL3380", copy.DeviceDefinition.ProductType.Name);
				foreach (HardDiskNode copyDisk in copy.HardDiskInternal)
				{
					// The copy's disk has a GUID that the original's disk collection does not
					// contain.
					Assert.IsFalse(original.HardDiskInternal.Contains(copyDisk.GUID));
					foreach (VolumeNode volume in copyDisk.Volumes)
					{
						Assert.AreEqual("Mailstore", volume.Name);
						Assert.IsNull(Params.currentProject.GetNodeByGUID(topology, volume.GUID.ToString()));
						// Only the copy's first volume is checked, and the method returns;
						// Assert.Fail runs when no copy has a volume.
						return;
					}
				}
			}
			Assert.Fail("no copy with a volume");
		}

		/// <summary>
		/// Internal tape (reached when the project asks for internal tape devices): the technology
		/// picked gives the media models and a drive that takes them, kept with the project.
		/// </summary>
		[Test]
		public void InternalTapePage()
		{
			Start(false, false);
			// The flag is set on the project directly, so Next from the adapter page below opens
			// the internal tape page.
			Params.currentProject.System.InternalTapeDevice = true;
			NewServer();
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			string server = disk.ctrlhidParentNodeID.UiData.stringData;
			Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, server, disk.ctrlhidNodeID.UiData.stringData);
			Request(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			InternalTapeScreen tape = (InternalTapeScreen) Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			tape.ctrltxtTapeName.UiData.stringData = "Tape1";
			Select(tape.ctrlddlTapeTechnology, "LTO");
			// The dependent lists are made consistent before the refresh that refills them for
			// LTO.
			Shown(tape.ctrlddlModel, tape.ctrlddlMountLocation, tape.ctrlddlInterface);
			// After the refresh, the model list holds LTO media.
			tape = (InternalTapeScreen) Request(EnumScreens.InternalTapeScreen, EnumOperations.OPR_REFRESH, server, tape.ctrlhidNodeID.UiData.stringData);
			Assert.Contains("LTO-2 200GB data cartridge", tape.ctrlddlModel.UiData.drpdwnLstData.Items);
			// All four lists are made consistent again before Next stores the tape.
			Shown(tape.ctrlddlTapeTechnology, tape.ctrlddlModel, tape.ctrlddlMountLocation, tape.ctrlddlInterface);
			// Next from the tape page returns to the server list.
			Assert.IsInstanceOf(typeof(ServerSummaryScreen), Request(EnumScreens.InternalTapeScreen, EnumOperations.OPR_NEXT, server, tape.ctrlhidNodeID.UiData.stringData));

			// The first internal tape of the opened server is checked, by name and by its drive's
			// default media family.
			foreach (Lannoria.Network.Node.Device.Storage.TapeDriveNode saved in SaveAndOpen().Equipment.Node.Servers[new Guid(server)].TapeDriveInternal)
			{
				Assert.AreEqual("Tape1", saved.Name);
				Assert.AreEqual("LTO", saved.DeviceDefinition.DefaultMedia.Family);
				return;
			}
			Assert.Fail("no internal tape");
		}

		/// <summary>
		/// External tape list and page: a new tape library of a media from the catalogue, listed
		/// with its model, copied, and kept with the project.
		/// </summary>
		[Test]
		public void ExternalTapePages()
		{
			Start(false, false);
			// External tape is turned on in the project before its list page is clicked.
			Params.currentProject.System.ExternalTapeDevice = true;
			Request(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_CLICKED, string.Empty, string.Empty);
			ExternalTapeScreen tape = (ExternalTapeScreen) Request(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			tape.ctrltxtTapeName.UiData.stringData = "Library1";
			Select(tape.ctrlddlTapeType, "TapeAutomation");
			// The technology list holds media names; the refresh below fills the library models
			// for that media.
			Select(tape.ctrlddlTapeTechnology, "LTO-2 200GB data cartridge");
			Shown(tape.ctrlddlTapeModel);
			tape = (ExternalTapeScreen) Request(EnumScreens.ExternalTapeScreen, EnumOperations.OPR_REFRESH, string.Empty, tape.ctrlhidNodeID.UiData.stringData);
			Select(tape.ctrlddlTapeModel, "Mid-range 2-drive 30-slot LTO-2 tape library");
			Shown(tape.ctrlddlTapeType, tape.ctrlddlTapeTechnology);
			// Next stores the library and shows the list with one row, identified by
			// Params.NodeID.
			ExternalTapeSummaryScreen tapes = (ExternalTapeSummaryScreen) Request(EnumScreens.ExternalTapeScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			ExternalTapeInfo row = (ExternalTapeInfo) tapes.ctrllstExternalTapeInfoList.UiData.extTapeInfoList[0];
			Assert.AreEqual("Mid-range 2-drive 30-slot LTO-2 tape library", row.Model);
			row.IsSelected = true;
			// Copy on the marked row adds a second library.
			tapes = (ExternalTapeSummaryScreen) Request(EnumScreens.ExternalTapeSummaryScreen, EnumOperations.OPR_COPY, string.Empty, string.Empty);
			Assert.AreEqual(2, tapes.ctrllstExternalTapeInfoList.UiData.extTapeInfoList.Count);

			// The original row's node ID is looked up in the opened topology and cast to
			// AutomationNode.
			Lannoria.Network.Node.Device.Storage.AutomationNode saved = (Lannoria.Network.Node.Device.Storage.AutomationNode) Params.currentProject.GetNodeByGUID(SaveAndOpen().Equipment.Node, row.NodeId);
			Assert.AreEqual("Library1", saved.Name);
			Assert.AreEqual("Mid-range 2-drive 30-slot LTO-2 tape library", saved.DeviceDefinition.ProductType.DisplayName);
		}

		/// <summary>
		/// HBA page: a Fibre Channel adapter from the catalogue is offered for the server's
		/// model; New adds it, Copy copies it and Delete removes the original.
		/// </summary>
		[Test]
		public void HBAPage()
		{
			Start(false, false);
			NewServer();
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, Params.NodeID);
			string server = disk.ctrlhidParentNodeID.UiData.stringData;
			Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, server, disk.ctrlhidNodeID.UiData.stringData);
			// Next from the disk summary opens the adapter page of the server.
			HBAScreen hba = (HBAScreen) Request(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, server, string.Empty);
			hba.ctrltxtHBAName.UiData.stringData = "SAN card";
			Select(hba.ctrlddlHBA, "FibreChannel");
			// The model list is made consistent before the refresh that fills it with Fibre
			// Channel models.
			Shown(hba.ctrlddlHBAModel);
			hba = (HBAScreen) Request(EnumScreens.HBAScreen, EnumOperations.OPR_REFRESH, server, string.Empty);
			Select(hba.ctrlddlHBAModel, "2Gb Fibre Channel host bus adapter");
			// New stores the adapter, and the list shows it as the only card.
			hba = (HBAScreen) Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEW, server, string.Empty);
			Assert.AreEqual(1, hba.ctrllstHBAInfoList.UiData.hbaInfoList.Count);
			HBAInfo first = (HBAInfo) hba.ctrllstHBAInfoList.UiData.hbaInfoList[0];
			// The card has the model's Fibre Channel port.
			Assert.AreEqual(Lannoria.Network.Connector.EnumPhysicalConnector.FC_2GB, Params.currentProject.Equipment.Node.Servers[new Guid(server)].StorageControllerCards[new Guid(first.NodeId)].PeripheralConnectors[0].Type);
			first.IsSelected = true;
			// Copy adds a second card from the marked one.
			hba = (HBAScreen) Request(EnumScreens.HBAScreen, EnumOperations.OPR_COPY, server, string.Empty);
			Assert.AreEqual(2, hba.ctrllstHBAInfoList.UiData.hbaInfoList.Count);
			foreach (HBAInfo info in hba.ctrllstHBAInfoList.UiData.hbaInfoList)
			{
				// Only the original is marked, so Delete removes it and keeps the copy.
				info.IsSelected = info.NodeId == first.NodeId;
			}
			hba = (HBAScreen) Request(EnumScreens.HBAScreen, EnumOperations.OPR_DELETE, server, string.Empty);
			Assert.AreEqual(1, hba.ctrllstHBAInfoList.UiData.hbaInfoList.Count);

			// Only the first remaining card is checked, and the method returns; it must be the
			// copy with the FC model.
			foreach (Lannoria.Network.Node.Device.HostBusAdapter.StorageControllerCard card in SaveAndOpen().Equipment.Node.Servers[new Guid(server)].StorageControllerCards)
			{
				Assert.AreEqual("Copy of SAN card", card.Name);
				Assert.AreEqual("HBA_FC_2Gb", card.DeviceDefinition.ProductType.Name);
				Assert.AreEqual("FibreChannel", card.DeviceDefinition.HbaType);
				return;
			}
			Assert.Fail("no adapter");
		}

		/// <summary>
		/// Design page, opened from the design's tree node: it shows the design's criteria and
		/// leads on to its Parameters page.
		/// </summary>
		[Test]
		public void DesignPage()
		{
			Start(false, false);
			// The first design's name serves as the node ID of its tree node.
			string design = Params.currentProject.Designs[0].Name;
			// The cost level is set on the project directly, and the design page shows it as
			// "Low".
			Params.currentProject.Designs[0].PreferencesParameters.DesiredLevelCost = Lannoria.Project.EnumLevel.Low;
			DesignScreen page = (DesignScreen) Request(EnumScreens.DesignScreen, EnumOperations.OPR_CLICKED, string.Empty, design);
			Assert.AreEqual("Low", page.ctrllblCost.UiData.stringData);
			Assert.AreEqual(0, page.ctrllstDesignInfoList.UiData.designInfoList.Count);
			// Next from the design page opens Parameters and sets Params.ParentNodeid to the
			// design's name.
			Assert.IsInstanceOf(typeof(ParameterScreen), Request(EnumScreens.DesignScreen, EnumOperations.OPR_NEXT, string.Empty, design));
			Assert.AreEqual(design, Params.ParentNodeid);
		}

		/// <summary>
		/// ConnectionsForm's Connect: both devices marked, automatic ports, OPR_NEW.
		/// </summary>
		private bool Connect(ConnectionScreen connection, string source, string destination)
		{
			// The count before the request is compared afterwards, because a refused connection
			// sets a message rather than returning a flag.
			int before = connection.ctrllstConnection.UiData.ConnectionMap.Count;
			// Only the named source is marked in the infrastructure list; port -1 is written to
			// every row, which Connect's summary describes as automatic ports.
			foreach (NodeInfo info in connection.ctrllstInfrastructure.UiData.NodeInfoMap)
			{
				info.IsSelected = info.nodeName == source;
				info.selectedPort = -1;
			}
			// Likewise only the named destination is marked in the device list.
			foreach (NodeInfo info in connection.ctrllstDevice.UiData.NodeInfoMap)
			{
				info.IsSelected = info.nodeName == destination;
				info.selectedPort = -1;
			}
			ConnectionScreen after = (ConnectionScreen) Request(EnumScreens.ConnectionScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			// True only if New added at least one connection; a refusal leaves the count
			// unchanged.
			return after.ctrllstConnection.UiData.ConnectionMap.Count > before;
		}
	}
}
