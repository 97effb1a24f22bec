using System;
using NUnit.Framework;
using Lannoria.Common.Quantity;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Application.ISV;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.UTest
{
	/// <summary>
	/// Walks the interviewer the way the forms do: each step fills the current screen's controls,
	/// sets Params.CurrentScreen, Params.Operation and the node ids, and calls
	/// Handler.ProcessRequest, from the project screen to Calculate.
	/// </summary>
	[TestFixture]
	public class HandlerTest : HandlerRequests
	{
		[Test]
		public void InterviewerToCalculate()
		{
			// LannoriaForm's constructor: a default project and the start request.
			Params = new Parameters();
			Params.currentProject = new Lannoria.Project.ManagerProject().Persistance.Create("TempPath", "Project1");
			Params.Mode = EnumAppMode.Interviewer;
			Request(EnumScreens.SplashScreen, EnumOperations.OPR_STARTSIZING, string.Empty, string.Empty);

			// Project list click, then ProjectForm's Next.
			ProjectScreen project = (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, Params.currentProject.Name);
			SystemScreen system = (SystemScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_NEXT, string.Empty, project.ctrlhidNodeID.UiData.stringData);

			// SystemForm: schedules are entered by hand.
			system.ctrlrbtnAutoScheduleCalc.UiData.boolData = false;
			ServerScreen server = (ServerScreen) Request(EnumScreens.SystemScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);

			// ServerInformationForm: a new family refreshes the screen, then Next.
			server.ctrlServerName.UiData.stringData = "Mail";
			Select(server.ctrlServerModel, "RackLine");
			server = (ServerScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_REFRESH, string.Empty, server.ServerData.datactrNodeIDUiData.stringData);
			Assert.AreEqual("Mail", server.ctrlServerName.UiData.stringData);
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, server.ServerData.datactrNodeIDUiData.stringData);

			// VolumeInformationForm, VolumeForm, HBAForm and ServerForm: Next each.
			disk.ctrltxtVolumeName.UiData.stringData = "Mailstore";
			disk.ctrltxtDriveCapacity.UiData.intData = 120;
			InternalDiskSummaryScreen disks = (InternalDiskSummaryScreen) Request(EnumScreens.InternalDiskDetailScreen, EnumOperations.OPR_NEXT, disk.ctrlhidParentNodeID.UiData.stringData, disk.ctrlhidNodeID.UiData.stringData);
			HBAScreen hba = (HBAScreen) Request(EnumScreens.InternalDiskSummaryScreen, EnumOperations.OPR_NEXT, disks.ctrlhidParentNodeID.UiData.stringData, string.Empty);
			Request(EnumScreens.HBAScreen, EnumOperations.OPR_NEXT, hba.ctrlhidParentNodeID.UiData.stringData, hba.ctrlhidNodeID.UiData.stringData);
			ScheduleScreen schedule = (ScheduleScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);

			// BackupScheduleForm: a SAN job on the server (the engine sizes DAS and SAN jobs).
			schedule.ctrltxtJobName.UiData.stringData = "Nightly";
			Select(schedule.ctrlddlServers, "Mail");
			Select(schedule.ctrlddlServerType, "SAN");
			AssignScheduleScreen assign = (AssignScheduleScreen) Request(EnumScreens.ScheduleScreen, EnumOperations.OPR_NEXT, string.Empty, schedule.ctrltxtJobName.UiData.stringData);

			// BackupScheduleAssignmentForm: the job backs up the volume, then Next.
			Select(assign.ctrlddlBackupJobs, "Nightly");
			Select(assign.ctrlddlVolumes, "Mail\\Mailstore");
			assign = (AssignScheduleScreen) Request(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_SELECT, string.Empty, string.Empty);
			Assert.AreEqual(1, assign.ctrllstJobAssignInfoList.UiData.jobAssignInfoList.Count);
			Request(EnumScreens.AssignScheduleScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			Request(EnumScreens.ScheduleSummaryScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);

			// The design node of the tree, clicked; then DesignForm, RequirementsForm1 and
			// RequirementsForm2 with their defaults.
			TreeData designNode = Find(UIScreen.ctrltrTreeData.UiData.treeData, EnumCommData.NodeType.Design.ToString());
			Assert.IsInstanceOf(typeof(DesignScreen), Request(EnumScreens.DesignScreen, EnumOperations.OPR_CLICKED, designNode.NodeParentID, designNode.NodeID));
			Assert.IsInstanceOf(typeof(ParameterScreen), Request(EnumScreens.DesignScreen, EnumOperations.OPR_NEXT));
			Assert.IsInstanceOf(typeof(PreferenceScreen), Request(EnumScreens.ParameterScreen, EnumOperations.OPR_NEXT));
			Assert.IsInstanceOf(typeof(SolutionSummaryScreen), Request(EnumScreens.PreferenceScreen, EnumOperations.OPR_CALCULATE));

			// The project holds what was entered, and the design the engine's solutions.
			ServerNode mail = null;
			foreach (ServerNode node in Params.currentProject.Equipment.Node.Servers)
			{
				mail = node;
			}
			Assert.AreEqual("Mail", mail.Name);
			Job job = null;
			foreach (ISVNode isv in mail.ISV)
			{
				foreach (Job each in isv.Jobs)
				{
					job = each;
				}
			}
			Assert.AreEqual("Nightly", job.Name);
			Assert.AreEqual(Lannoria.Network.EnumEnvironmentType.SAN, job.EnumEnvironmentType);
			Assert.AreEqual(1, job.Paths.Count);
			Path path = (Path) job.Paths[0];
			Assert.AreEqual("Mailstore", path.FromVolume.Name);
			Assert.AreEqual(new Data(120, Multiplier.Giga).Normalized, path.FromVolume.MaxSize.Normalized);
			Assert.Greater(Params.currentProject.Designs[designNode.NodeID].Solutions.Count, 0);
		}

		/// <summary>
		/// An example in the project folder, as start.sh puts it there, opened by HomeForm's link.
		/// </summary>
		private ProjectScreen OpenExample(string name, Func<ProjectSummaryScreen, UIControl> link)
		{
			System.IO.Directory.CreateDirectory(ProjectFolder);
			if (!System.IO.File.Exists(ProjectFolder + name + ".xml"))
			{
				System.IO.File.Copy(System.IO.Path.Combine("data", "examples", name + ".xml"), ProjectFolder + name + ".xml");
			}
			Params = new Parameters();
			Params.currentProject = new Lannoria.Project.ManagerProject().Persistance.Create("TempPath", "Project1");
			ProjectSummaryScreen home = (ProjectSummaryScreen) Request(EnumScreens.SplashScreen, EnumOperations.OPR_STARTSIZING, string.Empty, string.Empty);
			return (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, link(home).UiData.stringData);
		}

		[Test]
		public void ExampleLinkOpensItsProject()
		{
			ProjectScreen project = OpenExample("Single server", home => home.ctrllblProjectSingleServerData);
			Assert.AreEqual("Single server", Params.currentProject.Name);
			Assert.AreEqual(1, Params.currentProject.Equipment.Node.Servers.Count);
			StringAssert.Contains("Single server", project.ctrltxtScreenTitle.UiData.stringData);
		}

		/// <summary>
		/// Tape libraries in the design's solutions.
		/// </summary>
		private int Libraries(Lannoria.Project.Design design)
		{
			int libraries = 0;
			foreach (Lannoria.Project.Solution solution in design.Solutions)
			{
				foreach (Lannoria.Network.Node.Node node in solution.Node.SubNodes)
				{
					libraries += node is AutomationNode ? 1 : 0;
				}
			}
			return libraries;
		}

		[Test]
		public void LanExampleCalculatesAndEndsWithoutAFittingLibrary()
		{
			// The LAN example's design: the tree's design node, DesignForm, RequirementsForm1 and Calculate.
			OpenExample("LAN clients single server", home => home.ctrllblProjectLANClientSingleServerData);
			Lannoria.Project.Design design = Params.currentProject.Designs[0];
			Request(EnumScreens.DesignScreen, EnumOperations.OPR_CLICKED, string.Empty, design.Name);
			Request(EnumScreens.DesignScreen, EnumOperations.OPR_NEXT);
			PreferenceScreen preference = (PreferenceScreen) Request(EnumScreens.ParameterScreen, EnumOperations.OPR_NEXT);
			Assert.IsInstanceOf(typeof(SolutionSummaryScreen), Request(EnumScreens.PreferenceScreen, EnumOperations.OPR_CALCULATE));
			Assert.Greater(Libraries(design), 0);

			// DLT only: no library of the catalogue is DLT, so the search ends without one.
			preference.ctrlchkLTO.UiData.boolData = false;
			Assert.IsInstanceOf(typeof(SolutionSummaryScreen), Request(EnumScreens.PreferenceScreen, EnumOperations.OPR_CALCULATE));
			Assert.AreEqual(0, Libraries(design));
		}
	}
}
