using System;
using System.IO;
using NUnit.Framework;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace Lannoria.UILogic.UTest
{
	/// <summary>
	/// Managing projects the way LannoriaForm, StartupForm, ManageProjectsForm and ProjectForm do
	/// it: each step sets Params as the form does and calls Handler.ProcessRequest; saving and
	/// opening go through the project persistence as LannoriaForm.SaveProject and OpenProject do.
	/// Projects are saved in the per-user project folder under unique names and removed again.
	/// </summary>
	[TestFixture]
	public class ProjectManagementTest : HandlerRequests
	{
		/// <summary>
		/// LannoriaForm.NewProject after the dialog's OK.
		/// </summary>
		private void NewProject(string name, string description)
		{
			Params = new Parameters();
			Params.currentProject = new Lannoria.Project.ManagerProject().Persistance.Create("TempPath", name);
			Params.currentProject.Description = description;
		}

		/// <summary>
		/// LannoriaForm.SaveProject: the project goes to the project folder under its name.
		/// </summary>
		private void Save()
		{
			Params.currentProject.DateModified = DateTime.Now;
			new Lannoria.Project.ManagerProject().Persistance.Save(ProjectFolder, Params.currentProject);
		}

		/// <summary>
		/// LannoriaForm.SaveProject's Save As: the project takes the chosen name, and under
		/// another name it is a copy with a GUID of its own.
		/// </summary>
		private void SaveAs(string name)
		{
			if (!name.Equals(Params.currentProject.Name))
			{
				Params.currentProject.Guid = Guid.NewGuid();
			}
			Params.currentProject.Name = name;
			Save();
		}

		private static string UniqueName(string what)
		{
			return "test-" + what + "-" + Guid.NewGuid().ToString().Substring(0, 8);
		}

		private static ProjectSummaryInfo Row(ManageProjectScreen screen, string name)
		{
			foreach (ProjectSummaryInfo info in screen.ctrllstProjectSummaryInfo.UiData.projectSummaryInfoList)
			{
				if (info.Name == name)
				{
					return info;
				}
			}
			return null;
		}

		/// <summary>
		/// The tree node of a page, as LannoriaForm.UpdateSelection finds it.
		/// </summary>
		private static TreeData Find(TreeData tree, string nodeType, string nodeID)
		{
			if (tree.NodeType == nodeType && tree.NodeID == nodeID)
			{
				return tree;
			}
			foreach (TreeData child in tree.TreeDataList)
			{
				TreeData found = Find(child, nodeType, nodeID);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// LannoriaForm.OpenProject: the project is read back, the tree of the tab it was worked
		/// on in is built (ActivatePage: the interviewer's, otherwise the advanced one), and the
		/// saved page is routed with its tree node's parent.
		/// </summary>
		private UIScreen Open(string name, EnumScreens screen)
		{
			NewProject("Project1", "Default Project");
			Params.currentProject = new Lannoria.Project.ManagerProject().Persistance.Load(ProjectFolder, name);
			string[] split = Params.currentProject.Interviewer.ActiveUIPage.Split(new Char[] {'$'}, 2);
			Params.Mode = Params.currentProject.Interviewer.InterviewerMode ? EnumAppMode.Interviewer : EnumAppMode.Advanced;
			Request(EnumScreens.SystemScreen, EnumOperations.OPR_CLICKED, string.Empty, string.Empty);
			TreeData node = Find(UIScreen.ctrltrTreeData.UiData.treeData, split[0], split[1]);
			return Request(screen, EnumOperations.OPR_CLICKED, node.NodeParentID, split[1]);
		}

		[TearDown]
		public void RemoveProjects()
		{
			foreach (FileInfo file in new DirectoryInfo(ProjectFolder).GetFiles("test-*.xml"))
			{
				file.Delete();
			}
		}

		[Test]
		public void StartSizingLeadsIntoTheInterview()
		{
			// LannoriaForm's constructor, then StartupForm's Start Sizing and HomeForm's
			// Interviewer link.
			NewProject("Project1", "Default Project");
			Params.Mode = EnumAppMode.Advanced;
			Assert.IsInstanceOf(typeof(ProjectSummaryScreen), Request(EnumScreens.SplashScreen, EnumOperations.OPR_STARTSIZING, string.Empty, string.Empty));
			Assert.IsInstanceOf(typeof(SystemScreen), Request(EnumScreens.ProjectSummaryScreen, EnumOperations.OPR_INTERVIEWER, string.Empty, string.Empty));
		}

		[Test]
		public void FailedSaveToTheSolutionsDatabaseShowsItsError()
		{
			// A signed-in user saves to the solutions database, which cannot be reached here.
			NewProject(UniqueName("db"), "saved to the database");
			Params.UserName = "SignedInUser";
			UIScreen screen = Request(EnumScreens.ProjectScreen, EnumOperations.OPR_SAVE, string.Empty, string.Empty);
			Assert.IsNotEmpty(screen.ctrlstrErrorMessage.UiData.stringData);
			screen = Request(EnumScreens.ExternalArraySummaryScreen, EnumOperations.OPR_SAVE, string.Empty, string.Empty);
			Assert.IsNotEmpty(screen.ctrlstrErrorMessage.UiData.stringData);
		}

		[Test]
		public void NewProjectShowsItsSummary()
		{
			string name = UniqueName("new");
			NewProject(name, "a new one");
			Params.Mode = EnumAppMode.Project;
			UIScreen screen = Request(EnumScreens.ProjectSummaryScreen, EnumOperations.OPR_REFRESH, string.Empty, string.Empty);
			Assert.AreEqual("ProjectSummaryScreen", screen.getName());
			Assert.AreEqual(name, Params.currentProject.Name);
			Assert.AreEqual("a new one", Params.currentProject.Description);
		}

		[Test]
		public void SavedProjectOpensOnItsPage()
		{
			// A server and its volume entered in the interviewer, then File > Save on the volume
			// page.
			string name = UniqueName("open");
			NewProject(name, "saved");
			Params.Mode = EnumAppMode.Interviewer;
			Request(EnumScreens.ProjectSummaryScreen, EnumOperations.OPR_INTERVIEWER, string.Empty, string.Empty);
			ServerScreen server = (ServerScreen) Request(EnumScreens.SystemScreen, EnumOperations.OPR_NEXT, string.Empty, string.Empty);
			server.ctrlServerName.UiData.stringData = "TestServer";
			InternalDiskDetailsScreen disk = (InternalDiskDetailsScreen) Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, server.ServerData.datactrNodeIDUiData.stringData);
			string page = Params.currentProject.Interviewer.ActiveUIPage;
			Assert.AreEqual(EnumCommData.NodeType.InternalDisk.ToString(), page.Split('$')[0]);
			Save();

			UIScreen screen = Open(name, EnumScreens.InternalDiskDetailScreen);
			Assert.AreEqual(EnumAppMode.Interviewer, Params.Mode);
			Assert.AreEqual(1, Params.currentProject.Designs.Count);
			ServerNode saved = null;
			foreach (ServerNode each in Params.currentProject.Equipment.Node.Servers)
			{
				saved = each;
			}
			Assert.AreEqual("TestServer", saved.Name);
			Assert.AreEqual(page, Params.currentProject.Interviewer.ActiveUIPage);
			Assert.AreEqual("InternalDiskDetailsScreen", screen.getName());
			Assert.AreEqual(disk.ctrltxtVolumeName.UiData.stringData, ((InternalDiskDetailsScreen) screen).ctrltxtVolumeName.UiData.stringData);
		}

		[Test]
		public void ProjectSavedOutsideTheInterviewerOpensOnItsPage()
		{
			// A server entered in the advanced tree, then File > Save on its Internal Disks page.
			// LannoriaForm.CallUILogic keeps the mode in the project before the next request.
			string name = UniqueName("advanced");
			NewProject(name, "saved");
			Params.Mode = EnumAppMode.Advanced;
			ServerScreen server = (ServerScreen) Request(EnumScreens.ServerSummaryScreen, EnumOperations.OPR_NEW, string.Empty, string.Empty);
			server.ctrlServerName.UiData.stringData = "TestServer";
			string serverID = server.ServerData.datactrNodeIDUiData.stringData;
			Request(EnumScreens.ServerScreen, EnumOperations.OPR_NEXT, string.Empty, serverID).UpdateProjectInfo();
			Save();

			InternalDiskSummaryScreen disks = (InternalDiskSummaryScreen) Open(name, EnumScreens.InternalDiskSummaryScreen);
			Assert.AreEqual(EnumAppMode.Advanced, Params.Mode);
			Assert.AreEqual(serverID, disks.ctrlhidParentNodeID.UiData.stringData);
			Assert.AreEqual(name + ": System: Servers: TestServer: Internal Disks", disks.ctrltxtScreenTitle.UiData.stringData);

			// A solution's Summary page, then its Proposal page: their parent is the design.
			Lannoria.Project.Design design = Params.currentProject.Designs[0];
			string solutionID = design.Solutions.CreateFromEquipment(true).GUID.ToString();
			Request(EnumScreens.SummaryScreen, EnumOperations.OPR_CLICKED, design.Name, solutionID);
			Save();
			SummaryScreen summary = (SummaryScreen) Open(name, EnumScreens.SummaryScreen);
			Assert.AreEqual(design.Name, summary.ctrlhidParentNodeID.UiData.stringData);

			Request(EnumScreens.ProposalScreen, EnumOperations.OPR_CLICKED, design.Name, solutionID);
			Save();
			ProposalScreen proposal = (ProposalScreen) Open(name, EnumScreens.ProposalScreen);
			Assert.AreEqual(name + ": System: " + design.Name + ": Solution Sets: " + design.Solutions[0].Name + ": Proposal", proposal.ctrltxtScreenTitle.UiData.stringData);
		}

		[Test]
		public void ProjectListOpensAndDeletesSavedProjects()
		{
			string first = UniqueName("list");
			string second = UniqueName("list");
			NewProject(first, "first");
			Save();
			// File > Save As: the second is a copy of the first.
			SaveAs(second);

			// View > Home (and the Projects tab): the list holds both saved projects.
			NewProject("Project1", "Default Project");
			Params.Mode = EnumAppMode.Project;
			ManageProjectScreen list = (ManageProjectScreen) Request(EnumScreens.ManageProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, string.Empty);
			Assert.IsNotNull(Row(list, first));
			Assert.IsNotNull(Row(list, second));

			// Selecting a project in the list opens it on the project screen, the copy as itself.
			foreach (string name in new string[] {first, second})
			{
				Assert.IsInstanceOf(typeof(ProjectScreen), Request(EnumScreens.ProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, Row(list, name).NodeId));
				Assert.AreEqual(name, Params.currentProject.Name);
			}

			// The toolbar's Delete on the checked row: gone from the list and from the folder.
			list = (ManageProjectScreen) Request(EnumScreens.ManageProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, string.Empty);
			Row(list, first).IsSelected = true;
			list = (ManageProjectScreen) Request(EnumScreens.ManageProjectScreen, EnumOperations.OPR_DELETE, string.Empty, string.Empty);
			Assert.IsNull(Row(list, first));
			Assert.IsFalse(File.Exists(ProjectFolder + first + ".xml"));
			Assert.IsNotNull(Row(list, second));
		}

		[Test]
		public void ProjectScreenNewCopyDeleteDesign()
		{
			NewProject(UniqueName("designs"), "designs");
			Params.Mode = EnumAppMode.Interviewer;
			ProjectScreen project = (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_CLICKED, string.Empty, Params.currentProject.Guid.ToString());
			Assert.AreEqual(1, Params.currentProject.Designs.Count);

			project = (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_NEW, string.Empty, project.ctrlhidNodeID.UiData.stringData);
			Assert.AreEqual(2, project.ctrllstProjectInfoList.UiData.projectInfoList.Count);

			project.ctrllstProjectInfoList.UiData.projectInfoList[0].IsSelected = true;
			project = (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_COPY, string.Empty, project.ctrlhidNodeID.UiData.stringData);
			Assert.AreEqual(3, Params.currentProject.Designs.Count);

			project.ctrllstProjectInfoList.UiData.projectInfoList[0].IsSelected = true;
			project = (ProjectScreen) Request(EnumScreens.ProjectScreen, EnumOperations.OPR_DELETE, string.Empty, project.ctrlhidNodeID.UiData.stringData);
			Assert.AreEqual(2, Params.currentProject.Designs.Count);
			Assert.AreEqual(2, project.ctrllstProjectInfoList.UiData.projectInfoList.Count);
		}
	}
}
