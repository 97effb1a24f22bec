/*
 * Builds one calculated project in a one-time setup, then drives Handler.ProcessRequest through
 * the result pages and checks their controls against the project's solutions. Calculate makes a
 * fresh Parameters and project, walks the interviewer from the start request to Calculate
 * (EnterServer enters each server) and keeps the design's node ID in designID. Most tests open a
 * solution page through Open, which finds the solution by name through SolutionAt, and then move
 * on with Next or Clicked requests. All tests share Params and the project, so what one leaves
 * behind stays for those that run after it. Written polls the temp folder for exported documents.
 */
using System;
using NUnit.Framework;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Project;
using Lannoria.Report.UnderConstruction;

namespace Lannoria.UILogic.UTest
{
	/// <summary>
	/// Calculates a small site the way the forms do (two servers with a volume each, a backup
	/// schedule with the schedule page's defaults, the parameters and preferences) and uses the
	/// results through Handler.ProcessRequest: solutions, summary, bill of material, exports,
	/// customize, proposal and the analysis pages.
	/// </summary>
	[TestFixture]
	public class CalculateResultsTest : HandlerRequests
	{
		/// <summary>
		/// Set once by Calculate from the tree's Design node. It is the key into
		/// Params.currentProject.Designs and the parent node ID of every solution request.
		/// </summary>
		private string designID;

		/// <summary>
		/// ServerInformationForm, VolumeInformationForm, VolumeForm and HBAForm for one server.
		/// </summary>
		private void EnterServer(ServerScreen server, string name, string volume, int capacity)
		{
			// The name and model go into the controls before the refresh request, so the refresh
			// can carry them into the server before the page is loaded again.
			server.ctrlServerName.UiData.stringData = name;
			Select(server.ctrlServerModel, "RackLine");
			// The refreshed screen replaces the argument. Its transporter's node ID names the
			// server for the Next request that opens the disk page.
			server = (ServerScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_REFRESH, string.Empty, server.ServerData.datactrNodeIDUiData.stringData);
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, server.ServerData.datactrNodeIDUiData.stringData);
			disk.ctrltxtVolumeName.UiData.stringData = volume;
			disk.ctrltxtDriveCapacity.UiData.intData = capacity;
			// Each Next passes the parent and node IDs that the current page keeps in its hidden
			// controls, so the next page stays on the same server and volume.
			InternalDiskSummaryScreen disks = (InternalDiskSummaryScreen) Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, disk.ctrlhidParentNodeID.UiData.stringData, disk.ctrlhidNodeID.UiData.stringData);
			// Only the parent ID, the server, is passed here; the node ID is empty.
			HBAScreen hba = (HBAScreen) Request(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, disks.ctrlhidParentNodeID.UiData.stringData, string.Empty);
			// The result is dropped. The caller goes on from the server summary with New for
			// another server or Next for the schedule page.
			Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEXT, hba.ctrlhidParentNodeID.UiData.stringData, hba.ctrlhidNodeID.UiData.stringData);
		}

		/// <summary>
		/// The site, entered as a new user does, and Calculate on the preferences page.
		/// </summary>
		private UIScreen Calculate(string projectName)
		{
			// A new Parameters drops the screen and node IDs of any earlier walk before the new
			// project is created.
			Params = new Parameters();
			Params.currentProject = new Lannoria.Project.ManagerProject().Persistance.Create("TempPath", projectName);
			Params.Mode = EnumAppMode.Interviewer;
			// The start request comes before the project click, as at program start.
			Request(EnumScreens.SplashScreen, EnumOperations.OPR_STARTSIZING, string.Empty, string.Empty);
			ProjectScreen project = (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, Params.currentProject.Name);
			SystemScreen system = (SystemScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_NEXT, string.Empty, project.ctrlhidNodeID.UiData.stringData);
			// Manual schedules put the schedule page after the server summary, which Calculate
			// reaches with its Next.
			system.ctrlrbtnAutoScheduleCalc.UiData.boolData = false;

			// The first server comes from the system page's Next, the second from the server
			// summary's New. Each has one volume, which gives the two servers and two volumes that
			// SummaryShowsTheSite counts.
			EnterServer((ServerScreen) Request(EnumScreens.SystemScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty), "Mail", "Mailstore", 120);
			EnterServer((ServerScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty), "Files", "Shares", 200);
			ScheduleScreen schedule = (ScheduleScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);

			// BackupScheduleForm with its defaults (a LAN job), on the mail server.
			schedule.ctrltxtJobName.UiData.stringData = "Nightly";
			Select(schedule.ctrlddlServers, "Mail");
			Select(schedule.ctrlddlServerType, "LAN");
			// The job name goes as the node ID, so the assignment page starts from the new job.
			AssignScheduleScreen assign = (AssignScheduleScreen) Request(EnumScreens.ScheduleScreen, EnumOperations.OPR_NEXT, string.Empty, schedule.ctrltxtJobName.UiData.stringData);
			Select(assign.ctrlddlBackupJobs, "Nightly");
			// Volumes are listed as server\volume. Only the mail store is assigned, so every
			// schedule view row names it.
			Select(assign.ctrlddlVolumes, "Mail\\Mailstore");
			// OPR_SELECT adds the job and volume chosen in the two combo boxes as one row of the
			// assignment list.
			assign = (AssignScheduleScreen) Request(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_SELECT, string.Empty, string.Empty);
			Assert.AreEqual(1, assign.ctrllstJobAssignInfoList.UiData.jobAssignInfoList.Count);
			Request(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			Request(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);

			// Find searches the navigation tree depth first and returns the first Design node. The
			// tree is rebuilt after each request, so it already holds the design.
			TreeData designNode = Find(UIScreen.ctrltrTreeData.UiData.treeData, EnumCommData.NodeType.Design.ToString());
			designID = designNode.NodeID;
			Request(EnumScreens.DesignScreen, EnumOperations.OPR_CLICKED, designNode.NodeParentID, designNode.NodeID);
			// The two-argument form keeps the design's node IDs for the parameter and preference
			// pages.
			Request(EnumScreens.DesignScreen, EnumOperations.OPR_NEXT);
			// RequirementsForm2: the backup application is chosen.
			PreferenceScreen preference = (PreferenceScreen) Request(EnumScreens.ParameterScreen, EnumOperations.OPR_NEXT);
			// The text must be one of the combo box's items. If it is missing, IndexOf gives -1
			// and only the text is stored.
			Select(preference.ctrlddlDataProtectionSW, "DP backup manager");
			// The result is returned so the setup can check that Calculate ends on the solution
			// sets page.
			return Request(EnumScreens.PreferenceScreen, EnumOperations.OPR_CALCULATE);
		}

		/// <summary>
		/// One calculation serves every test. Changes a test leaves, such as the tape drive
		/// Customize adds or the proposal's names, stay for the tests after it.
		/// </summary>
		[OneTimeSetUp]
		public void EnterSiteAndCalculate()
		{
			// LannoriaForm's constructor looks for the Office programs the exports use.
			new ExportData().testProgram();
			Assert.IsInstanceOf(typeof(SolutionSummaryScreen), Calculate("CalculateResults"));
		}

		/// <summary>
		/// Solutions are matched by the name "Solution " plus the index, not by list position; for
		/// index 0 that is "Solution 0". It returns null when no name matches, and Open would then
		/// fail on GUID.
		/// </summary>
		private Solution SolutionAt(int index)
		{
			foreach (Solution solution in Params.currentProject.Designs[designID].Solutions)
			{
				if (solution.Name == "Solution " + index)
				{
					return solution;
				}
			}
			return null;
		}

		/// <summary>
		/// A solution's page, opened from the solution sets list as RelevancyForm does.
		/// </summary>
		private SolutionScreen Open(int index)
		{
			// The design is the parent node ID and the solution's GUID the node ID. Later
			// two-argument requests keep both, so the pages they reach show this solution.
			return (SolutionScreen) Request(EnumScreens.SolutionScreen, EnumOperations.OPR_CLICKED, designID, SolutionAt(index).GUID.ToString());
		}

		private string Temp(string name)
		{
			// The folder comes from the TEMP_PATH app setting; Temp("") is the folder itself, used
			// for the deletes.
			return System.IO.Path.Combine(System.Configuration.ConfigurationManager.AppSettings["TEMP_PATH"], name);
		}

		/// <summary>
		/// A document the stand-ins wrote to the temp folder. Other assemblies' fixtures run at the
		/// same time and write the same files, so the read is repeated until it holds the text.
		/// </summary>
		private string Written(string name, string text)
		{
			string document = string.Empty;
			// At most 40 reads 250 ms apart, about ten seconds. The loop stops once the document
			// contains the text; otherwise the last read is returned (empty if the file never
			// appeared), and the caller's assertion fails on it.
			for (int i = 0; i < 40 && document.IndexOf(text) < 0; i++)
			{
				System.Threading.Thread.Sleep(250);
				// The sleep comes before the read, so even a file that is already there costs one
				// wait.
				document = System.IO.File.Exists(Temp(name)) ? System.IO.File.ReadAllText(Temp(name)) : string.Empty;
			}
			return document;
		}

		[Test]
		public void CalculateRanksSolutionsAndMovesBetweenThem()
		{
			// The toolbar's Calculate (and RequirementsForm1's) asks the parameters page.
			SolutionSummaryScreen sets = (SolutionSummaryScreen) Request(EnumScreens.ParameterScreen, EnumOperations.OPR_CALCULATE, designID, designID);
			SolutionInfoList list = sets.ctrllstSolutionInfoList.UiData.solutionInfoList;
			Assert.Greater(list.Count, 1);
			// Relevance is held as text and parsed with the current culture. Each neighbouring
			// pair must not increase, so the list runs best first.
			for (int i = 1; i < list.Count; i++)
			{
				Assert.GreaterOrEqual(double.Parse(((SolutionInfo) list[i - 1]).Relevance), double.Parse(((SolutionInfo) list[i]).Relevance));
			}

			// The top row opens the solution named "Solution 0", so SolutionAt(0) is the
			// top-ranked set.
			SolutionScreen solution = (SolutionScreen) Request(EnumScreens.SolutionScreen, EnumOperations.OPR_CLICKED, designID, ((SolutionInfo) list[0]).NodeId);
			Assert.AreEqual("Solution 0", solution.ctrllblSolutionName.UiData.stringData);
			Assert.AreEqual(((SolutionInfo) list[0]).Description, solution.ctrllblSolutionDescription.UiData.stringData);
			Assert.Greater(solution.ctrllblSolutionNumDrives.UiData.intData, 0);
			Assert.Greater(solution.ctrllblSolutionNumTapes.UiData.intData, 0);
			Assert.IsTrue(solution.ctrllblSolutionISVSupport.UiData.boolData);
			Assert.IsFalse(solution.ctrllblSolutionOBDRSupport.UiData.boolData);

			// The proposal page's Next opens the next solution, the solution page's Back the
			// previous solution's proposal.
			Request(EnumScreens.ProposalScreen, EnumOperations.OPR_CLICKED, designID, ((SolutionInfo) list[0]).NodeId);
			// The proposal page's Next keeps the node ID from the click and moves to "Solution 1".
			solution = (SolutionScreen) Request(EnumScreens.ProposalScreen, EnumOperations.OPR_NEXT);
			Assert.AreEqual("Solution 1", solution.ctrllblSolutionName.UiData.stringData);
			Assert.IsInstanceOf(typeof(ProposalScreen), Request(EnumScreens.SolutionScreen, EnumOperations.OPR_BACK));
			// Back from Solution 1 sets NodeID to the first row's solution again.
			Assert.AreEqual(((SolutionInfo) list[0]).NodeId, Params.NodeID);

			// The design page's rows name their solutions by ID.
			DesignScreen design = (DesignScreen) Request(EnumScreens.DesignScreen, EnumOperations.OPR_CLICKED, string.Empty, designID);
			DesignInfo row = design.ctrllstDesignInfoList.UiData.designInfoList[0];
			// The design page's first row matches Solutions[0] by GUID and by name.
			Assert.AreEqual(Params.currentProject.Designs[designID].Solutions[0].GUID.ToString(), row.NodeId);
			Assert.AreEqual(Params.currentProject.Designs[designID].Solutions[0].Name, row.SolutionName);
		}

		[Test]
		public void SummaryShowsTheSite()
		{
			Open(0);
			// The solution page's Next opens the summary.
			SummaryScreen summary = (SummaryScreen) Request(EnumScreens.SolutionScreen, EnumOperations.OPR_NEXT);
			Assert.AreEqual("DP backup manager", summary.ctrllblDataProtectionSW.UiData.summaryInfo.DataProtectionSoftware);
			Assert.AreEqual(2, summary.ctrllblServerCount.UiData.summaryInfo.ServerCount);
			Assert.AreEqual(2, summary.ctrllstServerSummary.UiData.summaryInfo.servrInfoList.Count);
			Assert.AreEqual(2, summary.ctrllstVolumeSummary.UiData.summaryInfo.volumeInfoList.Count);
			// The simulated sessions of the nightly job, which backs up the mail store.
			Assert.Greater(summary.ctrllstScheduleSummary.UiData.summaryInfo.scheduleViewInfoList.Count, 0);
			Assert.AreEqual("Mailstore", summary.ctrllstScheduleSummary.UiData.summaryInfo.scheduleViewInfoList[0].VolumeName);
			// The summary lists the bill and the accessories together, so its row count is the sum
			// of both lists.
			Assert.AreEqual(SolutionAt(0).BillOfMaterial.BOMList.Count + SolutionAt(0).BillOfMaterial.AccessoriesList.Count,
				summary.ctrllstBOMSummary.UiData.summaryInfo.bomInfoList.Count);
		}

		[Test]
		public void BillOfMaterialAccessoriesAndExports()
		{
			Open(0);
			Request(EnumScreens.SolutionScreen, EnumOperations.OPR_NEXT);
			// The bill is reached by Next from the solution page and then the summary.
			BOMScreen bom = (BOMScreen) Request(EnumScreens.SummaryScreen, EnumOperations.OPR_NEXT);
			int rows = bom.ctrllstBOMInfo.UiData.bomInfoList.Count;
			Assert.Greater(rows, 0);
			foreach (BOMInfo row in bom.ctrllstBOMInfo.UiData.bomInfoList)
			{
				Assert.IsNotEmpty(row.PartNumber);
				Assert.Greater(row.Price, 0);
			}

			// Delete: a device that is also an accessory leaves the bill; Add: the checked
			// accessory joins it again.
			Assert.Greater(bom.ctrllstAccessoryInfo.UiData.bomInfoList.Count, 0);
			// Only bill rows with the first accessory's part number are selected for Delete.
			string accessory = ((BOMInfo) bom.ctrllstAccessoryInfo.UiData.bomInfoList[0]).PartNumber;
			foreach (BOMInfo row in bom.ctrllstBOMInfo.UiData.bomInfoList)
			{
				row.IsSelected = row.PartNumber == accessory;
			}
			bom = (BOMScreen) Request(EnumScreens.BomScreen, EnumOperations.OPR_DELETE);
			// Delete must remove exactly one row; for example 7 rows become 6. So exactly one bill
			// row carries that part number.
			Assert.AreEqual(rows - 1, bom.ctrllstBOMInfo.UiData.bomInfoList.Count);
			Assert.IsFalse(SolutionAt(0).BillOfMaterial.BOMList.Contains(accessory));
			((BOMInfo) bom.ctrllstAccessoryInfo.UiData.bomInfoList[0]).IsSelected = true;
			// OPR_COPY with the accessory checked adds it back, and the count returns to rows.
			bom = (BOMScreen) Request(EnumScreens.BomScreen, EnumOperations.OPR_COPY);
			Assert.AreEqual(rows, bom.ctrllstBOMInfo.UiData.bomInfoList.Count);
			Assert.IsTrue(SolutionAt(0).BillOfMaterial.BOMList.Contains(accessory));

			// "Export to spreadsheet" and "Export to Word" hand the bill to the Excel and Word stand-ins.
			foreach (string old in System.IO.Directory.GetFiles(Temp(""), "Book*.txt"))
			{
				System.IO.File.Delete(old);
			}
			System.IO.File.Delete(Temp("bom.doc.txt"));
			Assert.IsTrue(new ExportData().ExportExcel(SolutionAt(0).BillOfMaterial));
			Assert.IsTrue(new ExportData().ExportWord(SolutionAt(0).BillOfMaterial));
			// The spreadsheet export writes Book1.txt, and Written waits until it holds the part
			// number.
			StringAssert.Contains(accessory, Written("Book1.txt", accessory));
			StringAssert.Contains(accessory, Written("bom.doc.txt", accessory));
		}

		[Test]
		public void VisioAndExcelPages()
		{
			Open(0);
			Request(EnumScreens.SolutionScreen, EnumOperations.OPR_NEXT);
			Request(EnumScreens.SummaryScreen, EnumOperations.OPR_NEXT);
			// Old workbooks are cleared before the Visio and Excel pages, so Book1.txt can only
			// come from the Excel page.
			foreach (string old in System.IO.Directory.GetFiles(Temp(""), "Book*.txt")) System.IO.File.Delete(old);
			Assert.IsInstanceOf(typeof(VisioScreen), Request(EnumScreens.BomScreen, EnumOperations.OPR_NEXT));
			ExcelScreen excel = (ExcelScreen) Request(EnumScreens.VisioScreen, EnumOperations.OPR_NEXT);
			// Written waits for the first row's part number; after that, every row must appear in
			// the same sheet.
			string sheet = Written("Book1.txt", ((BOMInfo) excel.ctrllstBOMInfo.UiData.bomInfoList[0]).PartNumber);
			foreach (BOMInfo row in excel.ctrllstBOMInfo.UiData.bomInfoList)
			{
				StringAssert.Contains(row.PartNumber, sheet);
			}
		}

		[Test]
		public void SolutionPagesInTheTreeAndExcelTitle()
		{
			// Each solution's node leads to its schedule, audit and bottleneck pages too.
			Open(0);
			System.Collections.Specialized.StringCollection pages = new System.Collections.Specialized.StringCollection();
			// The first Solution node in the tree; the node types of its children are collected.
			foreach (TreeData page in Find(UIScreen.ctrltrTreeData.UiData.treeData, EnumCommData.NodeType.Solution.ToString()).TreeDataList)
			{
				pages.Add(page.NodeType);
			}
			Assert.Contains(EnumCommData.NodeType.ScheduleView.ToString(), pages);
			Assert.Contains(EnumCommData.NodeType.Audit.ToString(), pages);
			Assert.Contains(EnumCommData.NodeType.Bottleneck.ToString(), pages);

			// The clicked request keeps the IDs from Open, so the title ends with that solution's
			// name.
			ExcelScreen excel = (ExcelScreen) Request(EnumScreens.ExcelScreen, EnumOperations.OPR_CLICKED);
			StringAssert.EndsWith("Solution 0: Excel", excel.ctrltxtScreenTitle.UiData.stringData);
		}

		private uint Quantity(Solution solution, string description)
		{
			// Gives the quantity of the first bill row whose description equals the text, or 0 if
			// there is none. The caller passes a tape device's part number.
			foreach (Lannoria.BillOfMaterial.BOM._BOMType row in solution.BillOfMaterial.BOMList)
			{
				if (row.Description == description)
				{
					return (uint) row.Quantity;
				}
			}
			return 0;
		}

		[Test]
		public void CustomizeChangesDevicesAndBillOfMaterial()
		{
			Open(0);
			CustomizeScreen customize = (CustomizeScreen) Request(EnumScreens.CustomizeScreen, EnumOperations.OPR_CLICKED);
			Assert.Contains("LTO", customize.ctrlddlMediaType.UiData.drpdwnLstData.Items);
			Select(customize.ctrlddlMediaType, "LTO");
			// The refresh after choosing LTO keeps the choice and fills the drive list.
			customize = (CustomizeScreen) Request(EnumScreens.CustomizeScreen, EnumOperations.OPR_REFRESH);
			Assert.AreEqual("LTO", customize.ctrlddlMediaType.UiData.drpdwnLstData.SelectedItem);
			Assert.Greater(customize.ctrlddlTapeDrives.UiData.drpdwnLstData.Items.Count, 0, "drives offered");

			// Copy the solution's tape device, then delete the copy: the bill follows.
			TapeDeviceInfoList devices = customize.ctrllstTapeDevice.UiData.tapedevInfoList;
			Assert.AreEqual(1, devices.Count);
			string partNumber = ((TapeDeviceInfo) devices[0]).TapeDevice;
			string original = ((TapeDeviceInfo) devices[0]).NodeId;
			// Copy must raise this count by one and Delete of the copy must restore it, for
			// example 2, then 3, then 2.
			uint quantity = Quantity(SolutionAt(0), partNumber);
			((TapeDeviceInfo) devices[0]).IsSelected = true;
			customize = (CustomizeScreen) Request(EnumScreens.CustomizeScreen, EnumOperations.OPR_COPY);
			Assert.AreEqual(2, customize.ctrllstTapeDevice.UiData.tapedevInfoList.Count, "devices after Copy");
			Assert.AreEqual(quantity + 1, Quantity(SolutionAt(0), partNumber), "bill after Copy");
			foreach (TapeDeviceInfo device in customize.ctrllstTapeDevice.UiData.tapedevInfoList)
			{
				// After Copy, every device but the original is just the copy, so only the copy is
				// deleted.
				device.IsSelected = device.NodeId != original;
			}
			customize = (CustomizeScreen) Request(EnumScreens.CustomizeScreen, EnumOperations.OPR_DELETE);
			Assert.AreEqual(1, customize.ctrllstTapeDevice.UiData.tapedevInfoList.Count, "devices after Delete");
			Assert.AreEqual(quantity, Quantity(SolutionAt(0), partNumber), "bill after Delete");

			// Add the first drive offered.
			Select(customize.ctrlddlTapeDrives, (string) customize.ctrlddlTapeDrives.UiData.drpdwnLstData.Items[0]);
			customize = (CustomizeScreen) Request(EnumScreens.CustomizeScreen, EnumOperations.OPR_NEW);
			Assert.AreEqual(2, customize.ctrllstTapeDevice.UiData.tapedevInfoList.Count, "devices after Add");
		}

		[Test]
		public void ProposalFinishWritesTheDocument()
		{
			Open(0);
			// The last name is set before the page is shown, so the check after Submit can see
			// that the full name typed on the page wins.
			Params.currentProject.Receiver.Name.Last = "Lovelace";
			ProposalScreen proposal = (ProposalScreen) Request(EnumScreens.ProposalScreen, EnumOperations.OPR_CLICKED);
			proposal.ctrltxtRecipientName.UiData.stringData = "Ada Recipient";
			proposal.ctrltxtRecipientCompanyName.UiData.stringData = "Recipient Ltd";
			proposal.ctrltxtIssuerName.UiData.stringData = "Ivo Issuer";
			proposal.ctrltxtIssuerCompanyName.UiData.stringData = "Issuer Inc";
			proposal.ctrltxtIssuerPhoneNum.UiData.stringData = "1-212-5550199";
			System.IO.File.Delete(Temp("proposal.doc.txt"));
			// Submit writes proposal.doc.txt. The DoesNotContain check requires that no template
			// field starting with "<%DAS_" is left.
			Request(EnumScreens.ProposalScreen, EnumOperations.OPR_SUBMIT);
			string document = Written("proposal.doc.txt", "Ada Recipient");
			StringAssert.Contains("Ada Recipient", document);
			StringAssert.Contains("Issuer Inc", document);
			StringAssert.Contains("1-212-5550199", document);
			StringAssert.DoesNotContain("<%DAS_", document);
			// The page shown again brings back the issuer's phone.
			proposal = (ProposalScreen) Request(EnumScreens.ProposalScreen, EnumOperations.OPR_CLICKED);
			Assert.AreEqual("1-212-5550199", proposal.ctrltxtIssuerPhoneNum.UiData.stringData);
			// The recipient kept a last name; the full name typed over it comes back as typed.
			Assert.AreEqual("Ada Recipient", proposal.ctrltxtRecipientName.UiData.stringData);
		}

		[Test]
		public void ScheduleViewAuditAndBottleneckPages()
		{
			Open(0);
			// The clicked request keeps the IDs from Open, so the rows are solution 0's sessions.
			ScheduleViewScreen schedule = (ScheduleViewScreen) Request(EnumScreens.ScheduleViewScreen, EnumOperations.OPR_CLICKED);
			Assert.Greater(schedule.ctrllstSchedule.UiData.summaryInfo.scheduleViewInfoList.Count, 0);
			foreach (ScheduleViewInfo row in schedule.ctrllstSchedule.UiData.summaryInfo.scheduleViewInfoList)
			{
				Assert.AreEqual("Mailstore", row.VolumeName);
				Assert.AreEqual("Full", row.Type);
				// The schedule page's default: Sunday at 18:00.
				StringAssert.StartsWith(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName(DayOfWeek.Sunday) + " ", row.Day);
				// The day and start time are compared in the current culture's format.
				Assert.AreEqual(new TimeSpan(18, 0, 0), DateTime.Parse(row.StartTime).TimeOfDay);
				Assert.Greater(TimeSpan.Parse(row.EstimatedElapsedTime), TimeSpan.Zero);
			}

			// The tape devices hold the media the engine counted, and the nightly backup takes
			// under a third of its six-hour window.
			AuditScreen audit = (AuditScreen) Request(EnumScreens.ScheduleViewScreen, EnumOperations.OPR_NEXT);
			int tapes = 0;
			int usage = 0;
			foreach (AuditInfo device in audit.ctrllstAuditInfo.UiData.auditInfoList)
			{
				tapes += device.TapesAssigned;
				// Tapes are summed over all devices; usage keeps the highest device's percentage.
				usage = Math.Max(usage, device.PercentUsage);
			}
			Assert.AreEqual(SolutionAt(0).Summary.TapeMediaCount, tapes);
			// Between 1 and 33: the job uses the window, but less than a third of it.
			Assert.That(usage, Is.InRange(1, 33));
			// With no growth entered, the estimate is 0.
			Assert.AreEqual(0, audit.ctrltxtEstimatedValue.UiData.intData);
			// At 50% a year it fits for two more years: 1.5 * 1.5 * 31% < 100% < 1.5^3 * 31%.
			audit.ctrltxtAnnualGrowth.UiData.intData = 50;
			// Clicking the page again works the estimate out from the growth the control holds,
			// and the growth comes back as entered.
			audit = (AuditScreen) Request(EnumScreens.AuditScreen, EnumOperations.OPR_CLICKED);
			Assert.AreEqual(50, audit.ctrltxtAnnualGrowth.UiData.intData);
			Assert.AreEqual(2, audit.ctrltxtEstimatedValue.UiData.intData);

			// The audit page's Next opens the bottleneck page.
			BottleneckScreen bottleneck = (BottleneckScreen) Request(EnumScreens.AuditScreen, EnumOperations.OPR_NEXT);
			Assert.Greater(bottleneck.ctrllstBottleneckInfo.UiData.bottleneckInfoList.Count, 0);
			foreach (BottleneckInfo row in bottleneck.ctrllstBottleneckInfo.UiData.bottleneckInfoList)
			{
				Assert.IsNotEmpty(row.Description);
			}
		}
	}
}
