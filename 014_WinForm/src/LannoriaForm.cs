/*
 * Runs the application's MDI main window: a left tab control holding a project list and two tree
 * views, plus a menu, a toolbar and one shared child form for each screen. Each user action fills
 * the shared Params request, then CallUILogic sets its mode from the selected tab's caption.
 * Router passes the request to the Handler, and InvokeForm shows the child form named by the
 * UIScreen that comes back. InvokeForm then rebuilds the left pane from the static tree data in
 * UIScreen.ctrltrTreeData and reselects the node named by TreeData.ActiveNodeName and
 * ActiveNodeID. Helper.currentProject and Helper.uiScreen carry the current project and screen
 * from one request to the next.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using Lannoria.Project;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using System.Drawing.Drawing2D;

using System.Diagnostics;



namespace WinForm
{
	/// <summary>
	/// The MDI parent window. It also holds the entry point Main, so constructing it is the first
	/// step of a run.
	/// </summary>
	public class LannoriaForm : LannoriaBaseForm
	{
		#region Global Enum and Constants

		/// <summary>
		/// Identifies the active left-hand tab. The tab-click handler sets ActiveTab by comparing
		/// the selected TabPage object, not by these numeric values.
		/// </summary>
		public enum WinFormTabPages
		{
			ProjectsPage = 0,
			InterviewerPage,
			AdvancedPage,
		}

		/// <summary>
		/// Names of the child forms. Each member's ToString() text is a FormMap key, and InvokeForm
		/// looks up the name a UIScreen returns. A screen name must spell one of these members
		/// exactly, or no form is shown.
		/// </summary>
		public enum WindowForms
		{
			StartupForm = 0,
			ProjectSummaryScreen,
			ProjectScreen,
			ManageProjectScreen,
			SystemScreen,
			ServerScreen,
			ServerSummaryScreen,
			InternalDiskDetailsScreen,
			InternalDiskSummaryScreen,
			HBAScreen,
			InternalTapeScreen,
			ExternalArrayScreen,
			ExternalArraySummaryScreen,
			ExternalTapeScreen,
			ExternalTapeSummaryScreen,
			NetworkScreen,
			ConnectionScreen,
			ScheduleSummaryScreen,
			ScheduleScreen,
			AssignScheduleScreen,
			DesignScreen,
			ParameterScreen,
			PreferenceScreen,
			SolutionSummaryScreen,
			SolutionScreen,
			SummaryScreen,
			BOMScreen,
			VisioScreen,
			ExcelScreen,
			ScheduleViewScreen,
			AuditScreen,
			BottleneckScreen,
			CustomizeScreen,
			ProposalScreen,
		}

		#endregion

		#region Instance Variables

		/// <summary>
		/// Tree view of the active tree tab, Interviewer or Advanced. It stays null until one of
		/// those tabs is activated, and GetSelectedTreeNode treats null as meaning the project list
		/// is in use.
		/// </summary>
		TreeView ActiveTreeView = null;
		/// <summary>
		/// The node UpdateSelection last made current. SetCalculateIconState walks up from it
		/// looking for a Design node, and expandNodes keeps its branch open under a Solution Sets
		/// node.
		/// </summary>
		TreeNode ActiveNode = null;
		private MenuItem File;
		private MenuItem FileExit;
		private StatusBarPanel statusBarPanel1;
		private StatusBarPanel statusBarPanel2;
		private MenuItem View;
		private MenuItem ViewToolbar;
		private MenuItem ViewStatusbar;
		private Splitter MySplitter;
		private MenuItem Help;
		private MenuItem HelpAbout;
		private MenuItem FileNewProject;
		private MenuItem FileOpenProject;
		private MenuItem EditCopy;
		private MenuItem EditDelete;
		private MenuItem ViewHome;
		private MenuItem ViewProject;
		private MenuItem FileSave;
		private MenuItem FilePrint;
		private MenuItem HelpSeparator1;
		private MenuItem FileSeparator1;
		private MenuItem ViewSeparator1;
		private MenuItem FileSeparator2;
		private MenuItem FileSeparator3;
		private Splitter splitter1;
		private MenuItem Edit;
		private Panel ProjectsPanel;
		private ListView ProjectsListView;
		private Panel ProjectsManageProjects;
		private MenuItem HelpSWBST;
		private MenuItem HelpCheck;
		private MenuItem HelpContact;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Colour flag read by SetNodeState: a node is painted black while it is true and gray
		/// while it is false. It starts false and is only ever cleared.
		/// </summary>
		private bool EnableTreeNodeItem = false;
		/// <summary>
		/// The tab that was active before the last tab click. CallUILogic reads it to choose which
		/// tree tab an OPR_STARTSIZING request sent from the Projects tab returns to.
		/// </summary>
		public WinFormTabPages prevActiveTab = WinFormTabPages.ProjectsPage;
		public WinFormTabPages ActiveTab = WinFormTabPages.ProjectsPage;
		private MenuItem HelpSeparator2;
		// Common form object
		public static HomeForm frmHomeForm = new HomeForm();
		/// <summary>
		/// Each screen form is created once, when the class is first used, and reused after that.
		/// InvokeForm hides the previous child and shows the mapped instance again after calling
		/// ReLoad on it.
		/// </summary>
		public static ProjectForm frmProjectForm = new ProjectForm();
		public static ManageProjectsForm frmManageProjectsForm = new ManageProjectsForm();

		public static SystemForm frmSystemForm = new SystemForm();
		public static ServerForm frmServerForm = new ServerForm();
		public static ServerInformationForm frmServerInformationForm = new ServerInformationForm();

		public static VolumeForm frmVolumeForm = new VolumeForm();
		public static VolumeInformationForm frmVolumeInformationForm = new VolumeInformationForm();
		public static HBAForm frmHBAForm = new HBAForm();
		public static TapeForm frmTapeForm = new TapeForm();

		public static ExternalArraysForm frmExternalArraysForm = new ExternalArraysForm();
		public static ExternalArraysInformationForm frmExternalArraysInformationForm = new ExternalArraysInformationForm();

		public static ExternalTapeForm frmExternalTapeForm = new ExternalTapeForm();
		public static ExternalTapeInformationForm frmExternalTapeInformationForm = new ExternalTapeInformationForm();

		public static NetworkForm frmNetworkForm = new NetworkForm();
		public static ConnectionsForm frmConnectionsForm = new ConnectionsForm();

		public static BackupScheduleForm frmBackupScheduleForm = new BackupScheduleForm();
		public static BackupScheduleAssignmentForm frmBackupScheduleAssignmentForm = new BackupScheduleAssignmentForm();

		public static RequirementsForm1 frmRequirementsForm1 = new RequirementsForm1();
		public static RequirementsForm2 frmRequirementsForm2 = new RequirementsForm2();

		public static RelevancyForm frmRelevancyForm = new RelevancyForm();

		public static DesignForm frmDesignForm = new DesignForm();

		public static StartupForm frmStartupForm = new StartupForm();

		public static ScheduleSummaryForm frmScheduleSummaryForm = new ScheduleSummaryForm();
		public static SolutionForm frmSolutionForm = new SolutionForm();
		public static SummaryForm frmSummaryForm = new SummaryForm();

		public static BOMForm frmBOMForm = new BOMForm();
		public static VisioForm frmVisioForm = new VisioForm();
		public static ExcelForm frmExcelForm = new ExcelForm();
		public static ScheduleForm frmScheduleForm = new ScheduleForm();
		public static AuditForm frmAuditForm = new AuditForm();

		public static BottleneckForm frmBottleneckForm = new BottleneckForm();
		public static CustomizeForm frmCustomizeForm = new CustomizeForm();
		public static ProposalForm frmProposalForm = new ProposalForm();
		private System.Windows.Forms.LinkLabel linkManageProjects;
		private MenuItem FileSaveAs;
		private MenuItem FilePageSetup;
		private SaveFileDialog dlgSaveFile;
		private PageSetupDialog dlgPageSetup;
		private PrintDialog dlgPrint;
		private ToolBarButton tbNewProject;
		private ToolBarButton tbSaveProject;
		private ToolBarButton tbOpenProject;
		private ToolBarButton tbDeleteProject;
		private ToolBarButton tbEquipmentSeparator;
		private ToolBarButton tbHome;
		private ToolBarButton tbSolutionSeparator;
		private ToolBarButton tbOutputSeparator;
		private ToolBarButton tbHelpSeparator;
		private ToolBarButton tbHelp;
		private MenuItem FileStartupPage;
		private MenuItem FileSeparator5;
		private ColumnHeader colHeader;
		private MenuItem HelpTutorial;
		private ToolBarButton tbCalculate;
		private ImageList ToolbarImageList;
		private MainMenu MainMenu;
		private ImageList TreeImageList;
		private ImageList ProjectImageList;
		private TabControl LannoriaTabControl;
		private TreeView InterviewerTreeView;
		private ToolBarButton tbPrintForm;
		private ContextMenu InterviewerTreeMenu;
		private MenuItem menuItem3;
		private ContextMenu AdvancedTreeMenu;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private MenuItem menuItem4;
		private MenuItem menuItem5;
		private MenuItem menuItem6;
		private ToolBar LannoriaToolbar;
		private StatusBar LannoriaStatusBar;
		private TreeView AdvancedTreeView;
		private TabPage LannoriaTabProjectsPage;
		private TabPage LannoriaTabInterviewerPage;
		private TabPage LannoriaTabAdvancedPage;
		private ToolBarButton tbExit;
		/// <summary>
		/// Maps WindowForms names to the shared form instances. CreateFormMap fills it during Load,
		/// before the first lookup.
		/// </summary>
		private FormMap FormMap = new FormMap();
		/// <summary>
		/// Request object shared by every handler. Each handler sets CurrentScreen, Operation, node
		/// ids or Mode and then calls CallUILogic. Any field a handler does not set keeps its value
		/// from the previous request.
		/// </summary>
		public Parameters Params = new Parameters();
		/// <summary>
		/// The Handler that Router sends every request to and that produces the next UIScreen.
		/// </summary>
		public Handler handler = new Handler();
		private MenuItem EditNew;
		/// <summary>
		/// Maps tree node type names to screens. A clicked node, a restored saved page or a tree
		/// refresh uses it to turn a node type into the screen to request.
		/// </summary>
		private ScreenMap ScreenMap = new ScreenMap();

		#endregion

		#region Public Variables

		#endregion

		#region Constructor
		public LannoriaForm()
		{
			// Must run first, because the status bar panel and the other controls used below are
			// created inside it.
			InitializeComponent();

			// A placeholder project named "Project1" is created so that Helper.currentProject and
			// Params hold a project before any screen is requested.
			Lannoria.Project.ManagerProject project = new ManagerProject();
			Helper.currentProject = project.Persistance.Create("TempPath", "Project1");
			Helper.currentProject.Description = "Default Project";
			this.Params.currentProject = Helper.currentProject;

			DateTime currDate = System.DateTime.Now;
			// Shows today's date in the first status bar panel as weekday, month name, day and
			// year.
			statusBarPanel1.Text = currDate.ToString("dddd, MMMM dd yyyy");

			// Setting default values before creating data for home page
			this.Params.CurrentScreen = EnumScreens.SplashScreen;
			// The first request, OPR_STARTSIZING on the splash screen, gives Helper.uiScreen a
			// value. CallUILogic calls UpdateProjectInfo on that screen, so it must be set before
			// the first user action. This request uses a new Handler rather than the handler
			// field.
			this.Params.Operation = EnumOperations.OPR_STARTSIZING;
			Helper.uiScreen = new Handler().ProcessRequest(this.Params);

			try
			{
				Lannoria.Report.UnderConstruction.ExportData exportData = new Lannoria.Report.UnderConstruction.ExportData();
				// testProgram runs on its own thread, so the constructor returns without waiting
				// for it. The empty catch only covers creating and starting the thread; an
				// exception inside testProgram happens on that thread and is not caught here.
				Thread exportThread = new Thread(new ThreadStart(exportData.testProgram));
				exportThread.Start();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Pairs each WindowForms name with its form. ProjectSummaryScreen shows HomeForm, and the
		/// summary and detail names cross over: ServerScreen shows ServerInformationForm while
		/// ServerSummaryScreen shows ServerForm. Disks, external arrays and external tapes follow
		/// the same pattern. ParameterScreen and PreferenceScreen show RequirementsForm1 and
		/// RequirementsForm2.
		/// </summary>
		private void CreateFormMap()
		{
			FormMap.Add(WindowForms.ProjectSummaryScreen.ToString(), frmHomeForm);
			FormMap.Add(WindowForms.ProjectScreen.ToString(), frmProjectForm);
			FormMap.Add(WindowForms.ManageProjectScreen.ToString(), frmManageProjectsForm);

			FormMap.Add(WindowForms.SystemScreen.ToString(), frmSystemForm);
			FormMap.Add(WindowForms.ServerScreen.ToString(), frmServerInformationForm);
			FormMap.Add(WindowForms.ServerSummaryScreen.ToString(), frmServerForm);

			FormMap.Add(WindowForms.InternalDiskDetailsScreen.ToString(), frmVolumeInformationForm);
			FormMap.Add(WindowForms.InternalDiskSummaryScreen.ToString(), frmVolumeForm);

			FormMap.Add(WindowForms.HBAScreen.ToString(), frmHBAForm);

			FormMap.Add(WindowForms.InternalTapeScreen.ToString(), frmTapeForm);

			FormMap.Add(WindowForms.ExternalArrayScreen.ToString(), frmExternalArraysInformationForm);
			FormMap.Add(WindowForms.ExternalArraySummaryScreen.ToString(), frmExternalArraysForm);

			FormMap.Add(WindowForms.ExternalTapeScreen.ToString(), frmExternalTapeInformationForm);
			FormMap.Add(WindowForms.ExternalTapeSummaryScreen.ToString(), frmExternalTapeForm);

			FormMap.Add(WindowForms.NetworkScreen.ToString(), frmNetworkForm);
			FormMap.Add(WindowForms.ConnectionScreen.ToString(), frmConnectionsForm);

			FormMap.Add(WindowForms.ScheduleScreen.ToString(), frmBackupScheduleForm);
			FormMap.Add(WindowForms.AssignScheduleScreen.ToString(), frmBackupScheduleAssignmentForm);

			FormMap.Add(WindowForms.ParameterScreen.ToString(), frmRequirementsForm1);
			FormMap.Add(WindowForms.PreferenceScreen.ToString(), frmRequirementsForm2);

			FormMap.Add(WindowForms.SolutionSummaryScreen.ToString(), frmRelevancyForm);

			FormMap.Add(WindowForms.DesignScreen.ToString(), frmDesignForm);

			FormMap.Add(WindowForms.StartupForm.ToString(), frmStartupForm);

			FormMap.Add(WindowForms.ScheduleSummaryScreen.ToString(), frmScheduleSummaryForm);

			FormMap.Add(WindowForms.SolutionScreen.ToString(), frmSolutionForm);
			FormMap.Add(WindowForms.SummaryScreen.ToString(), frmSummaryForm);

			FormMap.Add(WindowForms.BOMScreen.ToString(), frmBOMForm);
			FormMap.Add(WindowForms.VisioScreen.ToString(), frmVisioForm);
			FormMap.Add(WindowForms.ExcelScreen.ToString(), frmExcelForm);
			FormMap.Add(WindowForms.ScheduleViewScreen.ToString(), frmScheduleForm);
			FormMap.Add(WindowForms.AuditScreen.ToString(), frmAuditForm);

			FormMap.Add(WindowForms.BottleneckScreen.ToString(), frmBottleneckForm);
			FormMap.Add(WindowForms.CustomizeScreen.ToString(), frmCustomizeForm);
			FormMap.Add(WindowForms.ProposalScreen.ToString(), frmProposalForm);
		}

		/// <summary>
		/// Keys are node type names as stored in TreeData.NodeType and in a saved project's
		/// ActiveUIPage; values are the screens requested for them. For example, a node of type
		/// Servers requests ServerSummaryScreen, and one of type Server requests ServerScreen.
		/// </summary>
		private void CreateScreenMap()
		{
			ScreenMap.Add(EnumCommData.NodeType.Project.ToString(), EnumScreens.ProjectScreen);
			ScreenMap.Add(EnumCommData.NodeType.System.ToString(), EnumScreens.SystemScreen);
			ScreenMap.Add(EnumCommData.NodeType.Server.ToString(), EnumScreens.ServerScreen);
			ScreenMap.Add(EnumCommData.NodeType.Servers.ToString(), EnumScreens.ServerSummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.InternalDisks.ToString(), EnumScreens.InternalDiskSummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.InternalDisk.ToString(), EnumScreens.InternalDiskDetailScreen);
			ScreenMap.Add(EnumCommData.NodeType.HBA.ToString(), EnumScreens.HBAScreen);
			ScreenMap.Add(EnumCommData.NodeType.InternalTape.ToString(), EnumScreens.InternalTapeScreen);
			ScreenMap.Add(EnumCommData.NodeType.ExternalArrays.ToString(), EnumScreens.ExternalArraySummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.ExternalArray.ToString(), EnumScreens.ExternalArrayScreen);
			ScreenMap.Add(EnumCommData.NodeType.ExternalTapes.ToString(), EnumScreens.ExternalTapeSummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.ExternalTape.ToString(), EnumScreens.ExternalTapeScreen);
			ScreenMap.Add(EnumCommData.NodeType.Network.ToString(), EnumScreens.NetworkScreen);
			ScreenMap.Add(EnumCommData.NodeType.Connection.ToString(), EnumScreens.ConnectionScreen);
			ScreenMap.Add(EnumCommData.NodeType.ScheduleSummary.ToString(), EnumScreens.ScheduleSummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.CreateSchedule.ToString(), EnumScreens.ScheduleScreen);
			ScreenMap.Add(EnumCommData.NodeType.AssignSchedule.ToString(), EnumScreens.AssignScheduleScreen);
			ScreenMap.Add(EnumCommData.NodeType.Design.ToString(), EnumScreens.DesignScreen);
			ScreenMap.Add(EnumCommData.NodeType.Parameters.ToString(), EnumScreens.ParameterScreen);
			ScreenMap.Add(EnumCommData.NodeType.Preferences.ToString(), EnumScreens.PreferenceScreen);
			ScreenMap.Add(EnumCommData.NodeType.SolutionSets.ToString(), EnumScreens.SolutionSummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.Solution.ToString(), EnumScreens.SolutionScreen);
			ScreenMap.Add(EnumCommData.NodeType.Summary.ToString(), EnumScreens.SummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.BOM.ToString(), EnumScreens.BomScreen);
			ScreenMap.Add(EnumCommData.NodeType.Visio.ToString(), EnumScreens.VisioScreen);
			ScreenMap.Add(EnumCommData.NodeType.Excel.ToString(), EnumScreens.ExcelScreen);
			ScreenMap.Add(EnumCommData.NodeType.ScheduleView.ToString(), EnumScreens.ScheduleViewScreen);
			ScreenMap.Add(EnumCommData.NodeType.Audit.ToString(), EnumScreens.AuditScreen);
			ScreenMap.Add(EnumCommData.NodeType.Bottleneck.ToString(), EnumScreens.BottleneckScreen);
			ScreenMap.Add(EnumCommData.NodeType.Customize.ToString(), EnumScreens.CustomizeScreen);
			ScreenMap.Add(EnumCommData.NodeType.Proposal.ToString(), EnumScreens.ProposalScreen);
			ScreenMap.Add(EnumCommData.NodeType.ProjectSummary.ToString(), EnumScreens.ProjectSummaryScreen);
			ScreenMap.Add(EnumCommData.NodeType.ManageProject.ToString(), EnumScreens.ManageProjectScreen);
		}
		#endregion

		#region Setter and Getters

		#endregion

		#region Member Functions
		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LannoriaForm));
			this.LannoriaToolbar = new System.Windows.Forms.ToolBar();
			this.tbNewProject = new System.Windows.Forms.ToolBarButton();
			this.tbSaveProject = new System.Windows.Forms.ToolBarButton();
			this.tbOpenProject = new System.Windows.Forms.ToolBarButton();
			this.tbPrintForm = new System.Windows.Forms.ToolBarButton();
			this.tbDeleteProject = new System.Windows.Forms.ToolBarButton();
			this.tbEquipmentSeparator = new System.Windows.Forms.ToolBarButton();
			this.tbHome = new System.Windows.Forms.ToolBarButton();
			this.tbSolutionSeparator = new System.Windows.Forms.ToolBarButton();
			this.tbCalculate = new System.Windows.Forms.ToolBarButton();
			this.tbOutputSeparator = new System.Windows.Forms.ToolBarButton();
			this.tbHelpSeparator = new System.Windows.Forms.ToolBarButton();
			this.tbHelp = new System.Windows.Forms.ToolBarButton();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.ToolbarImageList = new System.Windows.Forms.ImageList(this.components);
			this.MainMenu = new System.Windows.Forms.MainMenu();
			this.File = new System.Windows.Forms.MenuItem();
			this.FileNewProject = new System.Windows.Forms.MenuItem();
			this.FileOpenProject = new System.Windows.Forms.MenuItem();
			this.FileSeparator1 = new System.Windows.Forms.MenuItem();
			this.FileSave = new System.Windows.Forms.MenuItem();
			this.FileSaveAs = new System.Windows.Forms.MenuItem();
			this.FileSeparator2 = new System.Windows.Forms.MenuItem();
			this.FilePageSetup = new System.Windows.Forms.MenuItem();
			this.FilePrint = new System.Windows.Forms.MenuItem();
			this.FileSeparator3 = new System.Windows.Forms.MenuItem();
			this.FileStartupPage = new System.Windows.Forms.MenuItem();
			this.FileSeparator5 = new System.Windows.Forms.MenuItem();
			this.FileExit = new System.Windows.Forms.MenuItem();
			this.Edit = new System.Windows.Forms.MenuItem();
			this.EditNew = new System.Windows.Forms.MenuItem();
			this.EditCopy = new System.Windows.Forms.MenuItem();
			this.EditDelete = new System.Windows.Forms.MenuItem();
			this.View = new System.Windows.Forms.MenuItem();
			this.ViewToolbar = new System.Windows.Forms.MenuItem();
			this.ViewStatusbar = new System.Windows.Forms.MenuItem();
			this.ViewSeparator1 = new System.Windows.Forms.MenuItem();
			this.ViewHome = new System.Windows.Forms.MenuItem();
			this.ViewProject = new System.Windows.Forms.MenuItem();
			this.Help = new System.Windows.Forms.MenuItem();
			this.HelpSWBST = new System.Windows.Forms.MenuItem();
			this.HelpTutorial = new System.Windows.Forms.MenuItem();
			this.HelpSeparator1 = new System.Windows.Forms.MenuItem();
			this.HelpCheck = new System.Windows.Forms.MenuItem();
			this.HelpContact = new System.Windows.Forms.MenuItem();
			this.HelpSeparator2 = new System.Windows.Forms.MenuItem();
			this.HelpAbout = new System.Windows.Forms.MenuItem();
			this.LannoriaStatusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
			this.InterviewerTreeView = new System.Windows.Forms.TreeView();
			this.InterviewerTreeMenu = new System.Windows.Forms.ContextMenu();
			this.TreeImageList = new System.Windows.Forms.ImageList(this.components);
			this.LannoriaTabControl = new System.Windows.Forms.TabControl();
			this.LannoriaTabProjectsPage = new System.Windows.Forms.TabPage();
			this.ProjectsManageProjects = new System.Windows.Forms.Panel();
			this.linkManageProjects = new System.Windows.Forms.LinkLabel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.ProjectsPanel = new System.Windows.Forms.Panel();
			this.ProjectsListView = new System.Windows.Forms.ListView();
			this.colHeader = new System.Windows.Forms.ColumnHeader();
			this.ProjectImageList = new System.Windows.Forms.ImageList(this.components);
			this.LannoriaTabInterviewerPage = new System.Windows.Forms.TabPage();
			this.LannoriaTabAdvancedPage = new System.Windows.Forms.TabPage();
			this.AdvancedTreeView = new System.Windows.Forms.TreeView();
			this.AdvancedTreeMenu = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.MySplitter = new System.Windows.Forms.Splitter();
			this.dlgSaveFile = new System.Windows.Forms.SaveFileDialog();
			this.dlgPageSetup = new System.Windows.Forms.PageSetupDialog();
			this.dlgPrint = new System.Windows.Forms.PrintDialog();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).BeginInit();
			this.LannoriaTabControl.SuspendLayout();
			this.LannoriaTabProjectsPage.SuspendLayout();
			this.ProjectsManageProjects.SuspendLayout();
			this.ProjectsPanel.SuspendLayout();
			this.LannoriaTabInterviewerPage.SuspendLayout();
			this.LannoriaTabAdvancedPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// LannoriaToolbar
			// 
			this.LannoriaToolbar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.LannoriaToolbar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
																							this.tbNewProject,
																							this.tbSaveProject,
																							this.tbOpenProject,
																							this.tbPrintForm,
																							this.tbDeleteProject,
																							this.tbEquipmentSeparator,
																							this.tbHome,
																							this.tbSolutionSeparator,
																							this.tbCalculate,
																							this.tbOutputSeparator,
																							this.tbHelpSeparator,
																							this.tbHelp,
																							this.tbExit});
			this.LannoriaToolbar.DropDownArrows = true;
			this.LannoriaToolbar.ImageList = this.ToolbarImageList;
			this.LannoriaToolbar.Location = new System.Drawing.Point(0, 0);
			this.LannoriaToolbar.Name = "LannoriaToolbar";
			this.LannoriaToolbar.ShowToolTips = true;
			this.LannoriaToolbar.Size = new System.Drawing.Size(880, 28);
			this.LannoriaToolbar.TabIndex = 0;
			this.LannoriaToolbar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.LannoriaToolbar_Click);
			// 
			// tbNewProject
			// 
			this.tbNewProject.ImageIndex = 0;
			this.tbNewProject.ToolTipText = "New Project";
			// 
			// tbSaveProject
			// 
			this.tbSaveProject.ImageIndex = 1;
			this.tbSaveProject.ToolTipText = "Save Project";
			// 
			// tbOpenProject
			// 
			this.tbOpenProject.ImageIndex = 2;
			this.tbOpenProject.ToolTipText = "Open Project";
			// 
			// tbPrintForm
			// 
			this.tbPrintForm.ImageIndex = 21;
			this.tbPrintForm.ToolTipText = "Print active form";
			// 
			// tbDeleteProject
			// 
			this.tbDeleteProject.Enabled = false;
			this.tbDeleteProject.ImageIndex = 19;
			this.tbDeleteProject.ToolTipText = "Delete Project";
			// 
			// tbEquipmentSeparator
			// 
			this.tbEquipmentSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbHome
			// 
			this.tbHome.ImageIndex = 4;
			this.tbHome.ToolTipText = "Home";
			// 
			// tbSolutionSeparator
			// 
			this.tbSolutionSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbCalculate
			// 
			this.tbCalculate.ImageIndex = 20;
			this.tbCalculate.ToolTipText = "Calculate";
			// 
			// tbOutputSeparator
			// 
			this.tbOutputSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbHelpSeparator
			// 
			this.tbHelpSeparator.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbHelp
			// 
			this.tbHelp.ImageIndex = 15;
			this.tbHelp.ToolTipText = "Help";
			// 
			// tbExit
			// 
			this.tbExit.ImageIndex = 16;
			this.tbExit.ToolTipText = "Exit";
			// 
			// ToolbarImageList
			// 
			this.ToolbarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
			this.ToolbarImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.ToolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolbarImageList.ImageStream")));
			this.ToolbarImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// MainMenu
			// 
			this.MainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.File,
																					 this.Edit,
																					 this.View,
																					 this.Help});
			// 
			// File
			// 
			this.File.Index = 0;
			this.File.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.FileNewProject,
																				 this.FileOpenProject,
																				 this.FileSeparator1,
																				 this.FileSave,
																				 this.FileSaveAs,
																				 this.FileSeparator2,
																				 this.FilePageSetup,
																				 this.FilePrint,
																				 this.FileSeparator3,
																				 this.FileStartupPage,
																				 this.FileSeparator5,
																				 this.FileExit});
			this.File.Text = "&File";
			this.File.Popup += new System.EventHandler(this.MenuPopup);
			// 
			// FileNewProject
			// 
			this.FileNewProject.Index = 0;
			this.FileNewProject.Text = "&New Project";
			this.FileNewProject.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// FileOpenProject
			// 
			this.FileOpenProject.Index = 1;
			this.FileOpenProject.Text = "&Open Project";
			this.FileOpenProject.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// FileSeparator1
			// 
			this.FileSeparator1.Index = 2;
			this.FileSeparator1.Text = "-";
			// 
			// FileSave
			// 
			this.FileSave.Index = 3;
			this.FileSave.Text = "&Save";
			this.FileSave.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// FileSaveAs
			// 
			this.FileSaveAs.Index = 4;
			this.FileSaveAs.Text = "Save &As...";
			this.FileSaveAs.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// FileSeparator2
			// 
			this.FileSeparator2.Index = 5;
			this.FileSeparator2.Text = "-";
			// 
			// FilePageSetup
			// 
			this.FilePageSetup.Index = 6;
			this.FilePageSetup.Text = "Page Set&up...";
			this.FilePageSetup.Visible = false;
			this.FilePageSetup.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// FilePrint
			// 
			this.FilePrint.Index = 7;
			this.FilePrint.Text = "&Print...";
			this.FilePrint.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// FileSeparator3
			// 
			this.FileSeparator3.Index = 8;
			this.FileSeparator3.Text = "-";
			// 
			// FileStartupPage
			// 
			this.FileStartupPage.Checked = true;
			this.FileStartupPage.Index = 9;
			this.FileStartupPage.Text = "Sta&rtup Page";
			this.FileStartupPage.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// FileSeparator5
			// 
			this.FileSeparator5.Index = 10;
			this.FileSeparator5.Text = "-";
			// 
			// FileExit
			// 
			this.FileExit.Index = 11;
			this.FileExit.Text = "E&xit";
			this.FileExit.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// Edit
			// 
			this.Edit.Index = 1;
			this.Edit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.EditNew,
																				 this.EditCopy,
																				 this.EditDelete});
			this.Edit.Text = "&Edit";
			// 
			// EditNew
			// 
			this.EditNew.Enabled = false;
			this.EditNew.Index = 0;
			this.EditNew.Text = "&New";
			this.EditNew.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// EditCopy
			// 
			this.EditCopy.Enabled = false;
			this.EditCopy.Index = 1;
			this.EditCopy.Text = "&Copy";
			this.EditCopy.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// EditDelete
			// 
			this.EditDelete.Enabled = false;
			this.EditDelete.Index = 2;
			this.EditDelete.Text = "&Delete";
			this.EditDelete.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// View
			// 
			this.View.Index = 2;
			this.View.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.ViewToolbar,
																				 this.ViewStatusbar,
																				 this.ViewSeparator1,
																				 this.ViewHome,
																				 this.ViewProject});
			this.View.Text = "&View";
			this.View.Popup += new System.EventHandler(this.MenuPopup);
			// 
			// ViewToolbar
			// 
			this.ViewToolbar.Checked = true;
			this.ViewToolbar.Index = 0;
			this.ViewToolbar.Text = "Toolbar";
			this.ViewToolbar.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// ViewStatusbar
			// 
			this.ViewStatusbar.Checked = true;
			this.ViewStatusbar.Index = 1;
			this.ViewStatusbar.Text = "Status bar";
			this.ViewStatusbar.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// ViewSeparator1
			// 
			this.ViewSeparator1.Index = 2;
			this.ViewSeparator1.Text = "-";
			// 
			// ViewHome
			// 
			this.ViewHome.Index = 3;
			this.ViewHome.Text = "&Home";
			this.ViewHome.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// ViewProject
			// 
			this.ViewProject.Index = 4;
			this.ViewProject.Text = "&Project";
			this.ViewProject.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// Help
			// 
			this.Help.Index = 3;
			this.Help.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				 this.HelpSWBST,
																				 this.HelpTutorial,
																				 this.HelpSeparator1,
																				 this.HelpCheck,
																				 this.HelpContact,
																				 this.HelpSeparator2,
																				 this.HelpAbout});
			this.Help.Text = "&Help";
			// 
			// HelpSWBST
			// 
			this.HelpSWBST.Index = 0;
			this.HelpSWBST.Shortcut = System.Windows.Forms.Shortcut.CtrlF1;
			this.HelpSWBST.Text = "SWBST Lannoria help";
			this.HelpSWBST.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// HelpTutorial
			// 
			this.HelpTutorial.Index = 1;
			this.HelpTutorial.Text = "&Tutorial";
			this.HelpTutorial.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// HelpSeparator1
			// 
			this.HelpSeparator1.Index = 2;
			this.HelpSeparator1.Text = "-";
			// 
			// HelpCheck
			// 
			this.HelpCheck.Enabled = false;
			this.HelpCheck.Index = 3;
			this.HelpCheck.Text = "Check for updates";
			this.HelpCheck.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// HelpContact
			// 
			this.HelpContact.Index = 4;
			this.HelpContact.Text = "Contact us";
			this.HelpContact.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// HelpSeparator2
			// 
			this.HelpSeparator2.Index = 5;
			this.HelpSeparator2.Text = "-";
			// 
			// HelpAbout
			// 
			this.HelpAbout.Index = 6;
			this.HelpAbout.Text = "&About";
			this.HelpAbout.Click += new System.EventHandler(this.MenuItemHandler);
			// 
			// LannoriaStatusBar
			// 
			this.LannoriaStatusBar.Location = new System.Drawing.Point(0, 566);
			this.LannoriaStatusBar.Name = "LannoriaStatusBar";
			this.LannoriaStatusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																							  this.statusBarPanel1,
																							  this.statusBarPanel2});
			this.LannoriaStatusBar.ShowPanels = true;
			this.LannoriaStatusBar.Size = new System.Drawing.Size(880, 22);
			this.LannoriaStatusBar.TabIndex = 2;
			this.LannoriaStatusBar.Text = "LannoriaStatusBar";
			this.statusBarPanel1.Text = "statusBarPanel1";
			this.statusBarPanel1.Width = 200;
			this.statusBarPanel2.Width = 200;
			// 
			// InterviewerTreeView
			// 
			this.InterviewerTreeView.ContextMenu = this.InterviewerTreeMenu;
			this.InterviewerTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.InterviewerTreeView.FullRowSelect = true;
			this.InterviewerTreeView.HideSelection = false;
			this.InterviewerTreeView.ImageList = this.TreeImageList;
			this.InterviewerTreeView.LabelEdit = true;
			this.InterviewerTreeView.Location = new System.Drawing.Point(0, 0);
			this.InterviewerTreeView.Name = "InterviewerTreeView";
			this.InterviewerTreeView.Size = new System.Drawing.Size(216, 511);
			this.InterviewerTreeView.TabIndex = 5;
			this.InterviewerTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			this.InterviewerTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeSelect);
			// 
			// TreeImageList
			// 
			this.TreeImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.TreeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TreeImageList.ImageStream")));
			this.TreeImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// LannoriaTabControl
			// 
			this.LannoriaTabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			this.LannoriaTabControl.Controls.Add(this.LannoriaTabProjectsPage);
			this.LannoriaTabControl.Controls.Add(this.LannoriaTabInterviewerPage);
			this.LannoriaTabControl.Controls.Add(this.LannoriaTabAdvancedPage);
			this.LannoriaTabControl.Dock = System.Windows.Forms.DockStyle.Left;
			this.LannoriaTabControl.ImageList = this.TreeImageList;
			this.LannoriaTabControl.Location = new System.Drawing.Point(0, 28);
			this.LannoriaTabControl.Name = "LannoriaTabControl";
			this.LannoriaTabControl.SelectedIndex = 0;
			this.LannoriaTabControl.Size = new System.Drawing.Size(224, 538);
			this.LannoriaTabControl.TabIndex = 1;
			this.LannoriaTabControl.Click += new System.EventHandler(this.LannoriaTabControl_Click);
			// 
			// LannoriaTabProjectsPage
			// 
			this.LannoriaTabProjectsPage.Controls.Add(this.ProjectsManageProjects);
			this.LannoriaTabProjectsPage.Controls.Add(this.ProjectsPanel);
			this.LannoriaTabProjectsPage.Location = new System.Drawing.Point(4, 4);
			this.LannoriaTabProjectsPage.Name = "LannoriaTabProjectsPage";
			this.LannoriaTabProjectsPage.Size = new System.Drawing.Size(216, 511);
			this.LannoriaTabProjectsPage.TabIndex = 0;
			this.LannoriaTabProjectsPage.Text = "Projects";
			// 
			// ProjectsManageProjects
			// 
			this.ProjectsManageProjects.Controls.Add(this.linkManageProjects);
			this.ProjectsManageProjects.Controls.Add(this.splitter1);
			this.ProjectsManageProjects.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ProjectsManageProjects.Location = new System.Drawing.Point(0, 471);
			this.ProjectsManageProjects.Name = "ProjectsManageProjects";
			this.ProjectsManageProjects.Size = new System.Drawing.Size(216, 40);
			this.ProjectsManageProjects.TabIndex = 1;
			// 
			// linkManageProjects
			// 
			this.linkManageProjects.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkManageProjects.Location = new System.Drawing.Point(0, 3);
			this.linkManageProjects.Name = "linkManageProjects";
			this.linkManageProjects.Size = new System.Drawing.Size(216, 37);
			this.linkManageProjects.TabIndex = 1;
			this.linkManageProjects.TabStop = true;
			this.linkManageProjects.Text = "Manage Projects";
			this.linkManageProjects.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkManageProjects.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkManageProjects_LinkClicked);
			// 
			// splitter1
			// 
			this.splitter1.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter1.Location = new System.Drawing.Point(0, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(216, 3);
			this.splitter1.TabIndex = 0;
			this.splitter1.TabStop = false;
			// 
			// ProjectsPanel
			// 
			this.ProjectsPanel.Controls.Add(this.ProjectsListView);
			this.ProjectsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProjectsPanel.Location = new System.Drawing.Point(0, 0);
			this.ProjectsPanel.Name = "ProjectsPanel";
			this.ProjectsPanel.Size = new System.Drawing.Size(216, 511);
			this.ProjectsPanel.TabIndex = 0;
			// 
			// ProjectsListView
			// 
			this.ProjectsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.colHeader});
			this.ProjectsListView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ProjectsListView.LargeImageList = this.TreeImageList;
			this.ProjectsListView.Location = new System.Drawing.Point(0, 0);
			this.ProjectsListView.MultiSelect = false;
			this.ProjectsListView.Name = "ProjectsListView";
			this.ProjectsListView.Size = new System.Drawing.Size(216, 511);
			this.ProjectsListView.SmallImageList = this.ProjectImageList;
			this.ProjectsListView.TabIndex = 0;
			this.ProjectsListView.View = System.Windows.Forms.View.List;
			this.ProjectsListView.ItemActivate += new System.EventHandler(this.ProjectsListView_ItemActivate);
			this.ProjectsListView.SelectedIndexChanged += new System.EventHandler(this.ProjectsListView_SelectedIndexChanged);
			// 
			// colHeader
			// 
			this.colHeader.Text = "Header";
			this.colHeader.Width = 180;
			// 
			// ProjectImageList
			// 
			this.ProjectImageList.ImageSize = new System.Drawing.Size(16, 16);
			this.ProjectImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ProjectImageList.ImageStream")));
			this.ProjectImageList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// LannoriaTabInterviewerPage
			// 
			this.LannoriaTabInterviewerPage.Controls.Add(this.InterviewerTreeView);
			this.LannoriaTabInterviewerPage.Location = new System.Drawing.Point(4, 4);
			this.LannoriaTabInterviewerPage.Name = "LannoriaTabInterviewerPage";
			this.LannoriaTabInterviewerPage.Size = new System.Drawing.Size(216, 511);
			this.LannoriaTabInterviewerPage.TabIndex = 1;
			this.LannoriaTabInterviewerPage.Text = "Interviewer";
			// 
			// LannoriaTabAdvancedPage
			// 
			this.LannoriaTabAdvancedPage.Controls.Add(this.AdvancedTreeView);
			this.LannoriaTabAdvancedPage.Location = new System.Drawing.Point(4, 4);
			this.LannoriaTabAdvancedPage.Name = "LannoriaTabAdvancedPage";
			this.LannoriaTabAdvancedPage.Size = new System.Drawing.Size(216, 511);
			this.LannoriaTabAdvancedPage.TabIndex = 2;
			this.LannoriaTabAdvancedPage.Text = "Advanced";
			// 
			// AdvancedTreeView
			// 
			this.AdvancedTreeView.ContextMenu = this.InterviewerTreeMenu;
			this.AdvancedTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.AdvancedTreeView.FullRowSelect = true;
			this.AdvancedTreeView.HideSelection = false;
			this.AdvancedTreeView.ImageList = this.TreeImageList;
			this.AdvancedTreeView.LabelEdit = true;
			this.AdvancedTreeView.Location = new System.Drawing.Point(0, 0);
			this.AdvancedTreeView.Name = "AdvancedTreeView";
			this.AdvancedTreeView.Size = new System.Drawing.Size(216, 511);
			this.AdvancedTreeView.TabIndex = 6;
			this.AdvancedTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeView_AfterSelect);
			this.AdvancedTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.TreeView_BeforeSelect);
			// 
			// AdvancedTreeMenu
			// 
			this.AdvancedTreeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItem1,
																							 this.menuItem2,
																							 this.menuItem4,
																							 this.menuItem5,
																							 this.menuItem6});
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 0;
			this.menuItem1.Text = "Cut";
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.Text = "Copy";
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 2;
			this.menuItem4.Text = "-";
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "Delete";
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 4;
			this.menuItem6.Text = "Rename";
			// 
			// MySplitter
			// 
			this.MySplitter.Location = new System.Drawing.Point(224, 28);
			this.MySplitter.Name = "MySplitter";
			this.MySplitter.Size = new System.Drawing.Size(3, 538);
			this.MySplitter.TabIndex = 3;
			this.MySplitter.TabStop = false;
			// 
			// dlgSaveFile
			// 
			this.dlgSaveFile.CheckFileExists = true;
			this.dlgSaveFile.DefaultExt = "xml";
			this.dlgSaveFile.DereferenceLinks = false;
			this.dlgSaveFile.FileName = "Project1";
			this.dlgSaveFile.Filter = "XML files (*.xml)|*.xml";
			this.dlgSaveFile.InitialDirectory = ".\\";
			this.dlgSaveFile.RestoreDirectory = true;
			// 
			// LannoriaForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(880, 588);
			this.Controls.Add(this.MySplitter);
			this.Controls.Add(this.LannoriaTabControl);
			this.Controls.Add(this.LannoriaStatusBar);
			this.Controls.Add(this.LannoriaToolbar);
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.Menu = this.MainMenu;
			this.MinimumSize = new System.Drawing.Size(888, 635);
			this.Name = "LannoriaForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IXVEVO StorageWorks Backup Sizing Tool Version 5.0";
			this.Load += new System.EventHandler(this.LannoriaForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanel2)).EndInit();
			this.LannoriaTabControl.ResumeLayout(false);
			this.LannoriaTabProjectsPage.ResumeLayout(false);
			this.ProjectsManageProjects.ResumeLayout(false);
			this.ProjectsPanel.ResumeLayout(false);
			this.LannoriaTabInterviewerPage.ResumeLayout(false);
			this.LannoriaTabAdvancedPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			try
			{
				// Creating the LannoriaForm here runs its constructor, including the first handler
				// request, before the message loop starts. SplashAppContext is given the main form
				// and a Splash form.
				SplashAppContext splashAppContext
					= new SplashAppContext(new LannoriaForm(),null,new Splash());
				Application.Run(splashAppContext);
			}
			catch(Exception unhex)
			{
				// Any exception that escapes construction or the message loop ends in this message
				// box, and Main then returns.
				MessageBox.Show("Error Message : " + unhex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Shows the child form mapped to screenName and returns true, or returns false when the
		/// name has no form. In the false case the previous child has already been hidden. On
		/// success the steps run in order: set the MDI parent, ReLoad, show the tab control,
		/// rebuild the left pane, focus the tree, show the form, then report any message the form
		/// left in strErrorMessage.
		/// </summary>
		public bool InvokeForm(String screenName)
		{
			if (null != this.ActiveMdiChild)
			{
				this.ActiveMdiChild.Hide();
			}
			this.strErrorMessage = String.Empty;
			LannoriaBaseForm frm = (LannoriaBaseForm)this.FormMap[screenName];

			if (frm != null)
			{
				frm.MdiParent = this;
				// ReLoad runs on every visit, because the same instance is reused for each visit
				// to the screen.
				frm.ReLoad();
				
				// LannoriaForm_Load hides the tab control while the startup page is shown, and the
				// first navigation to a mapped form brings it back.
				if(false == LannoriaTabControl.Visible)
				{
					this.LannoriaTabControl.Show();
				}

				// Rebuilding the left pane here keeps the list or tree in step with the tree data
				// the request just produced.
				this.RefreshLeftPane();
				if (null != this.ActiveTreeView)
				{
					this.ActiveTreeView.Select();
				}
				frm.Show();
				// A non-empty strErrorMessage on the shown form is reported in a message box after
				// the form is visible.
				if (String.Empty != frm.strErrorMessage || "" != frm.strErrorMessage)
				{
					MessageBox.Show(frm.strErrorMessage,Application.ProductName);
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Recomputes the Delete and Calculate toolbar buttons from the active tab, the active
		/// child form and the tree selection.
		/// </summary>
		private void EnablingToolBarIcons()
		{
			SetDeleteIconState();
			SetCalculateIconState();
		}

		private void SetDeleteIconState()
		{
			// Delete is never enabled off the Projects tab.
			if (this.ActiveTab != WinFormTabPages.ProjectsPage)
			{
				this.tbDeleteProject.Enabled = false;
				return;
			}

			// On the Projects tab, Delete is enabled only while the manage-projects form is the
			// active child and the list holds at least one project. The check reads
			// ActiveMdiChild.Name, so it expects a child form to be active.
			if (this.ActiveMdiChild.Name.Equals("ManageProjectsForm") && this.ProjectsListView.Items.Count > 0)
			{
				this.tbDeleteProject.Enabled = true;
			}
			else
			{
				this.tbDeleteProject.Enabled = false;
			}
		}

		private void SetCalculateIconState()
		{
			if (this.ActiveTab == WinFormTabPages.ProjectsPage)
			{
				this.tbCalculate.Enabled = false;
			}

			//Checks if Design Node is available in the TreeBranch
			TreeNode designNode = this.GetActiveDeisgnNode(this.ActiveNode);
			// Calculate stays disabled when there is no active node, or when neither that node nor
			// any of its ancestors is a Design node.
			if (null == designNode)
			{
				this.tbCalculate.Enabled = false;
				return;
			}

			// Calculate needs both a Design node on the active node's path and a
			// visited preference screen.
			ParameterScreen parameterScreen = ParameterScreen.getInstance(Params);
			if(parameterScreen.IsPreferenceScreenVisited)
			{
				this.tbCalculate.Enabled = true;
			}
			else
			{
				this.tbCalculate.Enabled = false;
			}
		}

		/// <summary>
		/// Brings the tab named by ActiveTab to the front and loads its content. Returns false for
		/// an unknown tab, or after an exception has been reported.
		/// </summary>
		public bool ActivatePage()
		{
			try
			{
				switch(this.ActiveTab)
				{
					case WinFormTabPages.ProjectsPage:
					{
						this.LannoriaTabControl.SelectedTab = this.LannoriaTabProjectsPage;
						// The Projects tab requests the manage-projects screen in Project mode.
						// The list itself is filled later, when Router's InvokeForm calls
						// RefreshLeftPane.
						this.Params.Operation = EnumOperations.OPR_CLICKED;
						this.Params.CurrentScreen = EnumScreens.ManageProjectScreen;
						this.Params.Mode = EnumAppMode.Project;
						this.ProjectsListView.Focus();
						this.CallUILogic();
						return true;
					}
					case WinFormTabPages.InterviewerPage:
					{
						this.LannoriaTabControl.SelectedTab = this.LannoriaTabInterviewerPage;
						// ActiveTreeView must be set before RefreshTree, which reads that view's
						// selected node; ShowTreeView then rebuilds the same view.
						this.ActiveTreeView = this.InterviewerTreeView;
						this.Params.Mode = EnumAppMode.Interviewer;
						this.RefreshTree();
						this.RefreshLeftPane();
						return true;
					}
					case WinFormTabPages.AdvancedPage:
					{
						this.LannoriaTabControl.SelectedTab = this.LannoriaTabAdvancedPage;
						this.ActiveTreeView = this.AdvancedTreeView;
						this.Params.Mode = EnumAppMode.Advanced;
						this.RefreshTree();
						this.RefreshLeftPane();
						return true;
					}
					default:
						return false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
				return false;
			}
		}

		private void RefreshLeftPane()
		{
			Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData treeData;

			switch(this.ActiveTab)
			{
				case WinFormTabPages.ProjectsPage:
				{
					// On the Projects tab the root of the tree data acts as a container, and each
					// of its direct children becomes one list item. The child's NodeID goes into
					// the item's Tag, and ProjectsListView_SelectedIndexChanged later sends that
					// Tag back as Params.NodeID.
					treeData = UIScreen.ctrltrTreeData.UiData.treeData;
					this.ProjectsListView.Items.Clear();

					if (treeData.TreeDataList.Count > 0)
					{
						for (int i=0; i<treeData.TreeDataList.Count; ++i)
						{
							Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData data = (Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData)treeData.TreeDataList[i];
							ListViewItem lvItem = this.ProjectsListView.Items.Add(data.Name,0);
							lvItem.Tag = data.NodeID;
							// An item takes focus when its node type equals
							// TreeData.ActiveNodeName.
							lvItem.Focused = data.NodeType.Equals(Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData.ActiveNodeName);
						}
					}
					break;
				}
				case WinFormTabPages.InterviewerPage:
				case WinFormTabPages.AdvancedPage:
				{
					// Both tree tabs rebuild ActiveTreeView from the same static tree data; only
					// the colouring of disabled nodes differs.
					this.ShowTreeView();
					break;
				}
			}
		}

		/// <summary>
		/// Requests the screen for the active tree's selected node, then rebuilds the tree from the
		/// reply.
		/// </summary>
		private void RefreshTree()
		{
			this.Params.Operation = EnumOperations.OPR_CLICKED;

			// Falls back to the system screen when nothing is selected or the selected node has no
			// TreeData tag.
			this.Params.CurrentScreen = EnumScreens.SystemScreen;
			if (null != this.ActiveTreeView.SelectedNode)
			{
				TreeData tag = (TreeData)this.ActiveTreeView.SelectedNode.Tag;

				if (null != tag)
				{
					this.Params.CurrentScreen = ScreenMap[tag.NodeType];
				}
			}
			// The request runs first, so that ShowTreeView rebuilds from the tree data it
			// produced.
			this.CallUILogic();
			this.ShowTreeView();
		}

		/// <summary>
		/// Searches the Interviewer tree's nodes for a label equal to nodeText. SearchIn sets each
		/// match as ActiveTreeView's selection.
		/// </summary>
		public void UpdateTreeNode(string nodeText)
		{
			foreach (TreeNode n in this.InterviewerTreeView.Nodes)
			{
				this.SearchIn(n,nodeText);
			}
		}

		/// <summary>
		/// Clears and rebuilds the active tree from UIScreen.ctrltrTreeData, then reselects the
		/// active node and sets which branches are expanded. BeginUpdate and EndUpdate keep the
		/// view from redrawing for each node added. Nothing happens while no tree tab has been
		/// activated.
		/// </summary>
		public void ShowTreeView()
		{
			if (null != this.ActiveTreeView)
			{
				this.ActiveTreeView.BeginUpdate();
				this.ActiveTreeView.Nodes.Clear();

				//get ui screen
				UIScreen currentScreen = Helper.uiScreen;
				// Helper.uiScreen is only checked for null here; the tree itself comes from the
				// static UIScreen field.
				if (null != currentScreen)
				{
					Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData treeData = UIScreen.ctrltrTreeData.UiData.treeData;
					if (null != treeData)
					{
						TreeNode root = this.CreateTreeNode(treeData);
						if (null != root)
						{
							root.Tag = treeData;
							this.CreateSubNodes(root,treeData);
							this.ActiveTreeView.Nodes.Add(root);
							// The selection is cleared before UpdateSelection, because that method
							// only searches a node's children while nothing is selected.
							this.ActiveTreeView.SelectedNode = null;
							this.UpdateSelection(this.ActiveTreeView.Nodes[0]);
							// expandNodes changes the nodes in place; the node it returns is the
							// same root.
							TreeNode nd = expandNodes(root);
							root = nd;
							if (null != this.ActiveTreeView.SelectedNode)
							{
								// Scrolls the restored selection into view, since a rebuilt tree
								// otherwise opens at the top.
								this.ActiveTreeView.SelectedNode.EnsureVisible();
							}
						}
					}
				}
				this.ActiveTreeView.EndUpdate();
			}
		}
		/// <summary>
		/// Walks every node below rootnode and expands it, except for the children of a node
		/// labelled "Solution Sets" (compared in lower case). Under that node only the child on the
		/// active node's branch is expanded and its siblings are collapsed. For example, with the
		/// active node "Solution 2" under Solution Sets under "Design A", that Solution 2 child is
		/// expanded and "Solution 1" is collapsed. The labels of ActiveNode and its ancestors are
		/// read, so ActiveNode must be set.
		/// </summary>
		private TreeNode expandNodes(TreeNode rootnode)
		{
			TreeNode root = rootnode;
			for (int i = 0; i < root.Nodes.Count; i++)
			{
				if (root.Nodes[i].Parent.Text.ToString().ToLower().Equals("solution sets"))
				{
					// A child matches when its label equals the active node's parent's label and
					// the labels one level further up also agree; this covers a Solution Sets node
					// that sits one level above the active node's own.
					if (!root.Nodes[i].Text.Equals(this.ActiveNode.Text) && !root.Nodes[i].Parent.Parent.Text.Equals(this.ActiveNode.Parent.Parent.Text))
					{
						if (root.Nodes[i].Text.Equals(this.ActiveNode.Parent.Text) && root.Nodes[i].Parent.Parent.Text.Equals(this.ActiveNode.Parent.Parent.Parent.Text))
						{
							root.Nodes[i].Expand();
						}
						else
						{
							root.Nodes[i].Collapse();
						}
					}
					else
					{
						if ((root.Nodes[i].Text.Equals(this.ActiveNode.Parent.Text) || root.Nodes[i].Text.Equals(this.ActiveNode.Text))
							&& root.Nodes[i].Parent.Parent.Text.Equals(this.ActiveNode.Parent.Parent.Text))
						{
							root.Nodes[i].Expand();
						}
						else
						{
							root.Nodes[i].Collapse();
						}
					}
				}
				else
				{
					root.Nodes[i].Expand();
				}
				// Only the recursive call is inside the try. An exception while handling a subtree
				// abandons the rest of that subtree, and the loop carries on with the next
				// sibling.
				try
				{
					if (root.Nodes[i].Nodes.Count != 0)
					{
							expandNodes(root.Nodes[i]);

					}
				}
				catch (Exception )
				{
					continue;
				}
			}
			return root;
		}
		/// <summary>
		/// True when any node in the current tree data has type Solution.
		/// </summary>
		internal bool IsSolutionGenerated()
		{
			Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData treeDataTemp = Lannoria.UILogic.Screens.UIScreen.ctrltrTreeData.UiData.treeData;
			Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData data = this.CheckforSolutionNode(treeDataTemp);
			if (data != null)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Depth-first search for a Solution node. When the match lies below a child,
		/// that child is returned rather than the match itself. IsSolutionGenerated only tests for
		/// null.
		/// </summary>
		private Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData CheckforSolutionNode(Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData treeData)
		{
			if (treeData != null)
			{
				if (treeData.NodeType.Equals(EnumCommData.NodeType.Solution.ToString()))
				{
					return treeData;
				}

				foreach (Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData child in treeData.TreeDataList)
				{
					if (this.CheckforSolutionNode(child) != null)
					{
						return child;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Walks from the given node up through its parents and returns the first Design
		/// node, or null once past the root. Every node walked must carry a TreeData Tag.
		/// </summary>
		private TreeNode GetActiveDeisgnNode(TreeNode currNode)
		{
			if (null != currNode)
			{
				TreeData tag = (TreeData)currNode.Tag;
				if (tag.NodeType.Equals(EnumCommData.NodeType.Design.ToString()))
				{
					return currNode;
				}
				else
				{
					return GetActiveDeisgnNode(currNode.Parent);
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the child nodes depth-first and tags each with its TreeData; a null TreeDataList
		/// marks a leaf and ends the recursion. A disabled child is painted gray only outside the
		/// Advanced tree. Because TreeView_BeforeSelect refuses gray nodes, disabled nodes can be
		/// clicked in the Advanced tree but not in the Interviewer tree.
		/// </summary>
		private void CreateSubNodes(TreeNode parentNode,
			Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData treeData)
		{
			if (null == treeData.TreeDataList)
			{
				return;
			}
			int num = treeData.TreeDataList.Count;
			for (int ictr=0; ictr<num; ictr++)
			{
				Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData childData =
					(Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData)treeData.TreeDataList[ictr];
				// Null entries in the list are skipped, along with everything that would have been
				// below them.
				if (null != childData)
				{
					TreeNode childNode = this.CreateTreeNode(childData);
					if (null != childNode)
					{
						parentNode.Nodes.Add(childNode);
						childNode.Tag = childData;

						if (false == childData.Enabled)
						{
							if (this.ActiveTreeView != this.AdvancedTreeView)
							{
								childNode.ForeColor = Color.Gray;
							}
						}
						this.CreateSubNodes(childNode,childData);
					}
				}
			}
		}

		/// <summary>
		/// Picks an icon index from the node type. Where a _DISABLED index exists it is used for a
		/// disabled node. Singular and plural types share icons, and a type not listed here keeps
		/// index 0. The same index serves as the selected image, so a node's icon does not change
		/// when it is selected.
		/// </summary>
		private TreeNode CreateTreeNode(
			Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData treeData)
		{
			string nodeType = treeData.NodeType;

			int imageIndex = 0;

			if (nodeType.Equals(EnumCommData.NodeType.Project.ToString()))
			{
				imageIndex = GlobalDefinition.PROJECT_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.System.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.SYSTEM_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.SYSTEM_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Server.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.SERVER_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.SERVER_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Servers.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.SERVER_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.SERVER_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.InternalDisks.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.INTERNALDISK_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.INTERNALDISK_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.InternalDisk.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.INTERNALDISK_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.INTERNALDISK_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.HBA.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.HBA_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.HBA_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.InternalTape.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.INTERNALTAPE_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.INTERNALTAPE_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.ExternalArrays.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.EXTERNAL_ARRAYS_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.EXTERNAL_ARRAYS_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.ExternalArray.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.EXTERNAL_ARRAYS_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.EXTERNAL_ARRAYS_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.ExternalTapes.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.EXTERNAL_TAPES_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.EXTERNAL_TAPES_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.ExternalTape.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.EXTERNAL_TAPES_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.EXTERNAL_TAPES_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Network.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.NETWORK_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.NETWORK_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Connection.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.CONNECTIONS_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.CONNECTIONS_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.CreateSchedule.ToString()))
			{
				imageIndex = GlobalDefinition.BACKUP_SCHEDULE_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.ScheduleSummary.ToString()))
			{
				imageIndex = GlobalDefinition.BACKUP_SCHEDULE_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.AssignSchedule.ToString()))
			{
				imageIndex = GlobalDefinition.BACKUP_SCHEDULE_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Design.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.DESIGN_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.DESIGN_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Parameters.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.PARAMETERS_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.PARAMETERS_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Preferences.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.PARAMETERS_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.PARAMETERS_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.SolutionSets.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.SOLUTION_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.SOLUTION_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Solution.ToString()))
			{
				if (treeData.Enabled)
				{
					imageIndex = GlobalDefinition.SOLUTION_INDEX;
				}
				else
				{
					imageIndex = GlobalDefinition.SOLUTION_INDEX_DISABLED;
				}
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Summary.ToString()))
			{
				imageIndex = GlobalDefinition.SUMMARY_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.BOM.ToString()))
			{
				imageIndex = GlobalDefinition.BOM_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Visio.ToString()))
			{
				imageIndex = GlobalDefinition.MS_VISIO_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Excel.ToString()))
			{
				imageIndex = GlobalDefinition.MS_EXCEL_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.ScheduleView.ToString()))
			{
				imageIndex = GlobalDefinition.SCHEDULE_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Audit.ToString()))
			{
				imageIndex = GlobalDefinition.AUDIT_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Bottleneck.ToString()))
			{
				imageIndex = GlobalDefinition.BOTTLENECK_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Customize.ToString()))
			{
				imageIndex = GlobalDefinition.CUSTOMIZE_INDEX;
			}
			else if (nodeType.Equals(EnumCommData.NodeType.Proposal.ToString()))
			{
				imageIndex = GlobalDefinition.PROPOSAL_INDEX;
			}

			return new TreeNode(treeData.Name,imageIndex,imageIndex);
		}

		/// <summary>
		/// Depth-first search by label. A matching node is selected in ActiveTreeView and its own
		/// children are not searched, but the search continues through its siblings. With several
		/// matches, the last one found stays selected.
		/// </summary>
		private void SearchIn(System.Windows.Forms.TreeNode treeNode,string nodeName)
		{
			if (treeNode.Text == nodeName)
			{
				this.ActiveTreeView.SelectedNode = treeNode;
				this.ActiveTreeView.Select();
			}
			else
			{
				foreach (TreeNode n in treeNode.Nodes)
				{
					this.SearchIn(n,nodeName);
				}
			}
		}

		/// <summary>
		/// Returns the active node's path with " : " between labels, for example "Project1 : System
		/// : Servers", or an empty string when no node is active. While no tree view has been
		/// activated it returns the focused project list item's text instead.
		/// </summary>
		public string GetSelectedTreeNode()
		{
			if (null != this.ActiveTreeView)
			{
				// FullPath joins labels with the PathSeparator of the tree view that owns the
				// node.
				this.ActiveTreeView.PathSeparator = " : ";
				if (null != this.ActiveNode)
				{
					return ActiveNode.FullPath;
				}
			}
			else
			{
				return this.ProjectsListView.FocusedItem.Text;
			}
			return String.Empty;
		}

		/// <summary>
		/// Switches to the Projects tab and requests enumScreen with the node ids cleared. It
		/// serves View &gt; Home, View &gt; Project and the Home button. Because the Projects tab
		/// is then selected, CallUILogic sends the request in Project mode.
		/// </summary>
		private void SelectedForm(EnumScreens enumScreen, EnumOperations oprtn)
		{
			this.Params.CurrentScreen = enumScreen;
			this.Params.Operation = EnumOperations.OPR_CLICKED;
			this.Params.ParentNodeid = string.Empty;
			this.Params.NodeID = string.Empty;

			this.ActiveTab = WinFormTabPages.ProjectsPage;
			this.LannoriaTabControl.SelectedTab = this.LannoriaTabProjectsPage;

			this.CallUILogic();
		}

		/// <summary>
		/// Under Mono a maximized MDI child shows a copy of MainMenu, made when it is first
		/// maximized; as a menu of the copy opens, its items take the state set on MainMenu's.
		/// </summary>
		private void MenuPopup(object sender, System.EventArgs e)
		{
			foreach(MenuItem menu in this.MainMenu.MenuItems)
			{
				if(menu.Text == ((MenuItem)sender).Text)
				{
					foreach(MenuItem item in menu.MenuItems)
					{
						((MenuItem)sender).MenuItems[item.Index].Checked = item.Checked;
						((MenuItem)sender).MenuItems[item.Index].Enabled = item.Enabled;
					}
				}
			}
		}

		private void MenuItemHandler(object sender, System.EventArgs e)
		{
			try
			{
				// Under Mono a maximized MDI child shows a copy of MainMenu, and the copy's item
				// comes here as sender; the checks below name the item at its place in MainMenu.
				foreach(MenuItem menu in this.MainMenu.MenuItems)
				{
					if(((MenuItem)sender).Parent is MenuItem && menu.Text == ((MenuItem)((MenuItem)sender).Parent).Text)
					{
						sender = menu.MenuItems[((MenuItem)sender).Index];
						break;
					}
				}

				// Items are told apart by reference, which is why a copied item is first swapped
				// for its MainMenu original. Save passes 0 and Save As passes 1 to SaveProject.
				if(sender == this.FileOpenProject)
				{
					this.OpenProject();
				}
				else if(sender == this.FileNewProject)
				{
					this.NewProject();
				}
				else if(sender == this.FileSave)
				{
					this.SaveProject(0);
				}
				else if(sender == this.FileSaveAs)
				{
					this.SaveProject(1);
				}
				else if(sender == this.FilePageSetup)
				{
					MessageBox.Show("This feature is not yet implemented");
				}
				else if( sender == this.FilePrint)
				{
					this.PrintLannoriaForm();
				}
				else if(sender == this.FileStartupPage)
				{
					// The check mark is flipped first and its new value is written, so the menu
					// and the stored setting match.
					this.FileStartupPage.Checked = !this.FileStartupPage.Checked;
					String FILE_NAME = GlobalDefinition.FILE_NAME;
					// Stores "True" or "False". LannoriaForm_Load compares the value against
					// bool.TrueString at the next start.
					Helper.WriteXmlFile(FILE_NAME, this.FileStartupPage.Checked.ToString());
				}
					//Exit
				else if(sender == this.FileExit)
				{
					MessageBox.Show(GlobalDefinition.APP_QUITTING);
					Application.Exit();
				}
					//Toolbar
				else if(sender == this.ViewToolbar)
				{

					// Chained assignment: the new visibility is the opposite of the current one,
					// and the check mark takes the same value.
					this.LannoriaToolbar.Visible = this.ViewToolbar.Checked = !this.LannoriaToolbar.Visible;
				}
					// Status Bar
				else if(sender == this.ViewStatusbar)
				{
					this.LannoriaStatusBar.Visible = this.ViewStatusbar.Checked = !this.LannoriaStatusBar.Visible;
				}

				else if(sender == this.ViewHome)
				{
					this.SelectedForm(EnumScreens.ManageProjectScreen, EnumOperations.OPR_CLICKED);
				}

				else if(sender == this.ViewProject)
				{
					this.SelectedForm(EnumScreens.ProjectScreen, EnumOperations.OPR_CLICKED);
				}

				else if(sender == this.HelpSWBST)
				{
					this.InvokeHelp();
				}

				else if(sender == this.HelpCheck)
				{
					MessageBox.Show("You clicked Check for updates ...");
				}

				else if(sender == this.HelpContact)
				{
					// Opens a mailto URI with the system's default mail handler.
					System.Diagnostics.Process process = System.Diagnostics.Process.Start("mailto:support@lannoria.example");
				}

				else if(sender == this.HelpAbout)
				{
					Form frm = new AboutForm();
					// Shown modally with this window as owner.
					frm.ShowDialog(this);
				}
				else if(sender == this.HelpTutorial)
				{
					this.InvokeTutorial();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Opens the configured help file at its Introduction.htm topic. Any exception, from
		/// reading the configuration or from opening the help, shows HELP_NOT_FOUND_MSG instead.
		/// </summary>
		private void InvokeHelp()
		{

			try
			{
				String	helpFile = Lannoria.Common.Configuration.ConfigManager.Instance().HelpFile.ToString();
				System.Windows.Forms.Help.ShowHelp((Control)this, helpFile, System.Windows.Forms.HelpNavigator.Topic , "Introduction.htm" );
			}
			catch(Exception)
			{
				MessageBox.Show(GlobalDefinition.HELP_NOT_FOUND_MSG);

			}
		}

		/// <summary>
		/// Starts the configured tutorial file, so it opens in the program the shell associates
		/// with it. Any failure shows TUTORIAL_NOT_FOUND_MSG.
		/// </summary>
		private void InvokeTutorial()
		{
			try
			{
				String	tutorialFile = Lannoria.Common.Configuration.ConfigManager.Instance().TutorialFile.ToString();
				Process process = System.Diagnostics.Process.Start(tutorialFile);
			}
			catch(Exception)
			{
				MessageBox.Show(GlobalDefinition.TUTORIAL_NOT_FOUND_MSG);
			}
	}


		/// <summary>
		/// Runs after every routed request and at load. It disables View &gt; Project on the
		/// Projects tab and recomputes the toolbar buttons.
		/// </summary>
		public void SetMdicontrolState()
		{
			if (ActiveTab == WinFormTabPages.ProjectsPage)
			{
				this.ViewProject.Enabled = false;
			}
			else
			{
				this.ViewProject.Enabled = true;
			}

			this.EnablingToolBarIcons();
		}


		/// <summary>
		/// Toolbar buttons run the same actions as the matching menu items; the Save button saves
		/// in place like File &gt; Save. Separators have no branch here and do nothing.
		/// </summary>
		private void LannoriaToolbar_Click(object sender,System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{
			try
			{
				if (e.Button == this.tbNewProject)
				{
					this.NewProject();
				}
				else if (e.Button == this.tbSaveProject)
				{
					this.SaveProject(0);
				}
				else if (e.Button == this.tbOpenProject)
				{
					this.OpenProject();
				}
				else if(e.Button == this.tbDeleteProject)
				{
					this.deleteEvenHandler();
				}
				else if(e.Button == this.tbPrintForm)
				{
					this.PrintLannoriaForm();
				}
				else if(e.Button == this.tbHome)
				{
					this.SelectedForm(EnumScreens.ManageProjectScreen, EnumOperations.OPR_CLICKED);
				}
				else if (e.Button == this.tbCalculate)
				{
					this.CalculateButonClicked();
				}
				else if(e.Button == this.tbHelp)
				{																						  
					this.InvokeHelp();
				}
				else if(e.Button == this.tbExit)
				{
					MessageBox.Show(GlobalDefinition.APP_QUITTING);
					Application.Exit();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Forwards Delete to the active child only while the current screen is the project summary
		/// or the manage-projects screen; on any other screen the button does nothing. The active
		/// child is cast to ManageProjectsForm, and any exception, including a failed cast, is
		/// reported as "Delete failed".
		/// </summary>
		private void deleteEvenHandler()
		{
		try
			{
		  switch(this.Params.CurrentScreen)
		  {

				case EnumScreens.ProjectSummaryScreen:
				case EnumScreens.ManageProjectScreen:
					((ManageProjectsForm)this.ActiveMdiChild).Delete_Click(new object(),new System.EventArgs());
					break;
		  }
		  }
		  catch
		  {
		   MessageBox.Show("Delete failed");
		  }
		}

		/// <summary>
		/// Sends OPR_CALCULATE for the parameter screen. A SimulationProgress bound to this form is
		/// installed as UIScreen's static progress observer before the request runs.
		/// </summary>
		private void CalculateButonClicked()
		{
			try
			{
				this.Params.CurrentScreen = EnumScreens.ParameterScreen;
				this.Params.Operation = EnumOperations.OPR_CALCULATE;
				UIScreen.ProgressObserver = new SimulationProgress(this);
				this.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		private void LannoriaForm_Load(object sender,System.EventArgs e)
		{
			try
			{
				//create FormMap for UILogic
				CreateFormMap();
                // Both maps must exist before the first InvokeForm below, which looks up FormMap,
                // and before any tree click uses ScreenMap.
                CreateScreenMap();

				//invoke Form for home page
				if (Helper.ReadXmlFile(GlobalDefinition.FILE_NAME) == bool.TrueString)
				{
					// When the stored setting reads "True", a new StartupForm replaces the shared
					// instance and is shown as an MDI child. The left tab control stays hidden
					// until InvokeForm first shows a mapped form.
					this.LannoriaTabControl.Hide();
					frmStartupForm = new StartupForm();
					frmStartupForm.MdiParent = this;
					frmStartupForm.Show();
					frmStartupForm.Activate();
				}
				else
				{
					// Without the startup page, the project summary form opens directly.
					this.InvokeForm(WindowForms.ProjectSummaryScreen.ToString());
				}

				this.SetMdicontrolState();
				// The setting is read again to set the File > Startup Page check mark, which
				// InitializeComponent had set to checked.
				if (Helper.ReadXmlFile(GlobalDefinition.FILE_NAME) == bool.TrueString)
				{
					this.FileStartupPage.Checked = true;					
				}
				else
				{
					this.FileStartupPage.Checked = false;					
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		private void ProjectsListView_ItemActivate(object sender, System.EventArgs e)
		{
			try
			{
				// Activating a project item (double-click or Enter) shows the project summary form
				// again. A false return means the screen name has no form.
				if (!this.InvokeForm(WindowForms.ProjectSummaryScreen.ToString()))
				{
					MessageBox.Show(GlobalDefinition.PROJECT_NOT_AVAILABLE_INVOKE);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		private void linkManageProjects_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				this.Params.CurrentScreen = EnumScreens.ManageProjectScreen;
				// Opening the manage-projects screen is sent as OPR_MANAGEPROJECT with no node ids.
				this.Params.Operation = EnumOperations.OPR_MANAGEPROJECT;
				this.Params.ParentNodeid = string.Empty;
				this.Params.NodeID = string.Empty;
				this.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		private void LannoriaTabControl_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Handles Click, not SelectedIndexChanged, so code that sets SelectedTab does not
				// come here. Only the user's tab clicks update ActiveTab and prevActiveTab.
				TabControl tab = (TabControl)sender;
				// The old tab is saved before ActiveTab is overwritten; CallUILogic reads it for
				// OPR_STARTSIZING.
				this.prevActiveTab = this.ActiveTab;

				if (tab.SelectedTab == this.LannoriaTabProjectsPage)
				{
					this.ActiveTab = WinFormTabPages.ProjectsPage;
				}
				else if (tab.SelectedTab == this.LannoriaTabInterviewerPage)
				{
					this.ActiveTab = WinFormTabPages.InterviewerPage;
				}
				else if (tab.SelectedTab == this.LannoriaTabAdvancedPage)
				{
					this.ActiveTab = WinFormTabPages.AdvancedPage;
				}

				this.ActivatePage();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		private void ProjectsListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Acts only while the Projects tab is the active tab. Once a project is chosen,
			// ActiveTab moves to Interviewer, so later selection changes in the list do nothing.
			if(this.ActiveTab == WinFormTabPages.ProjectsPage)
			{
				this.LannoriaTabControl.SelectedTab = this.LannoriaTabProjectsPage;
				this.Params.Operation = EnumOperations.OPR_CLICKED;
				this.Params.CurrentScreen = EnumScreens.ProjectScreen;
				// SelectedIndexChanged also fires when the selection is cleared. Nothing is opened
				// then.
				if (ProjectsListView.SelectedIndices.Count > 0)
				{
					int i = ProjectsListView.SelectedIndices[0];
					// The Tag is the project's NodeID, stored by RefreshLeftPane.
					this.Params.NodeID = ProjectsListView.Items[i].Tag.ToString();
				}
				else
				{
					return;
				}
				// The switch to the Interviewer tab happens before CallUILogic, which takes Mode
				// from the selected tab's caption, so the chosen project opens in Interviewer
				// mode.
				this.ActiveTab = WinFormTabPages.InterviewerPage;
				this.LannoriaTabControl.SelectedTab = this.LannoriaTabInterviewerPage;
				this.ActiveTreeView = this.InterviewerTreeView;
				this.CallUILogic();
			}
		}

		/// <summary>
		/// Sends Params to the handler and shows the form for the screen it returns. From Project
		/// mode, an OPR_INTERVIEWER or OPR_ADVANCED request first moves to that tree tab and mode,
		/// so the reply is shown there.
		/// </summary>
		public UIScreen Router(Parameters Params)
		{
			if(Params.Mode == EnumAppMode.Project)
			{
				if (EnumOperations.OPR_INTERVIEWER == Params.Operation)
				{
					this.ActiveTab = WinFormTabPages.InterviewerPage;
					this.LannoriaTabControl.SelectedTab = this.LannoriaTabInterviewerPage;
					Params.Mode = EnumAppMode.Interviewer;
					this.ActiveTreeView = this.InterviewerTreeView;
				}
				else if (EnumOperations.OPR_ADVANCED == Params.Operation)
				{
					this.ActiveTab = WinFormTabPages.AdvancedPage;
					this.LannoriaTabControl.SelectedTab = this.LannoriaTabAdvancedPage;
					Params.Mode = EnumAppMode.Advanced;
					this.ActiveTreeView = this.AdvancedTreeView;
				}
			}

			// The current project goes out with the request and is read back afterwards, so a
			// project the handler puts in Params becomes the current one.
			Params.currentProject = Helper.currentProject;
			UIScreen screen = handler.ProcessRequest(Params);
			Helper.uiScreen = screen;
			Helper.currentProject = Params.currentProject;
			// screen.getName() must match a WindowForms name for a form to appear; the tool state
			// is then recomputed.
			this.InvokeForm(screen.getName());
			this.SetMdicontrolState();
			return screen;
		}

		/// <summary>
		/// Sets Params.Mode from the selected tab's caption, updates the previous screen's project
		/// info, routes the request and restores the cursor. The captions are compared with the
		/// literal "Projects" and with the EnumAppMode names "Interviewer" and "Advanced", so
		/// renaming a tab changes the mode sent.
		/// </summary>
		public void CallUILogic()
		{
			Cursor saveCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Helper.uiScreen still holds the screen from the previous request; its
			// UpdateProjectInfo runs before the new request.
			UIScreen uiscreen = Helper.uiScreen;

			string test = this.LannoriaTabControl.SelectedTab.Text;
			if(test.Equals("Projects"))
			{
				// Operation OPR_STARTSIZING on the Projects tab means leaving the project list for a tree
				// tab. If the previous tab was Interviewer it goes back there, otherwise to
				// Advanced.
				if(this.Params.Operation == EnumOperations.OPR_STARTSIZING)
				{
					if(this.prevActiveTab == WinFormTabPages.InterviewerPage)
					{
						this.Params.Mode = EnumAppMode.Interviewer;
						this.ActiveTab = WinFormTabPages.InterviewerPage;
						this.LannoriaTabControl.SelectedTab = this.LannoriaTabInterviewerPage;
						this.ActiveTreeView = this.InterviewerTreeView;
					}
					else
					{
						this.Params.Mode = EnumAppMode.Advanced;
						this.ActiveTab = WinFormTabPages.AdvancedPage;
						this.LannoriaTabControl.SelectedTab = this.LannoriaTabAdvancedPage;
						this.ActiveTreeView = this.AdvancedTreeView;
					}
				}
				else
				{
					this.Params.Mode = EnumAppMode.Project;
				}
			}
			else if(test.Equals(EnumAppMode.Interviewer.ToString()))
			{
				this.Params.Mode = EnumAppMode.Interviewer;
			}
			else if(test.Equals(EnumAppMode.Advanced.ToString()))
			{
				this.Params.Mode = EnumAppMode.Advanced;
			}
			uiscreen.UpdateProjectInfo();
			this.Router(this.Params);
			Cursor.Current = saveCursor;
		}

		/// <summary>
		/// Loads a project chosen in an open-file dialog and reopens it on the tab and page it was
		/// saved on. The return value is always an empty string, and any failure is reported as
		/// being unable to open the file.
		/// </summary>
		public String OpenProject()
		{
			OpenFileDialog dialog = new OpenFileDialog();
			dialog.Filter = "XML files (*.xml)|*.xml";
			dialog.FilterIndex = 1;
			dialog.RestoreDirectory = true;
			dialog.CheckFileExists = true;
			dialog.ValidateNames = true;
			dialog.Multiselect = false;
			dialog.CheckPathExists = true;

			try
			{
				if(dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					// Persistance.Load takes the folder and the name without extension. For
					// example, "C:\Docs\Plan.xml" is loaded as folder "C:\Docs" and name "Plan".
					String fileName =
						Path.GetFileNameWithoutExtension(dialog.FileName);
					String path = Path.GetDirectoryName(dialog.FileName);
					ManagerProject project = new ManagerProject();
					Helper.currentProject = project.Persistance.Load(path,fileName);

					string activeUIpage = Helper.currentProject.Interviewer.ActiveUIPage;
					// The saved InterviewerMode flag chooses the Interviewer tab; otherwise the
					// Advanced tab is used.
					if(Helper.currentProject.Interviewer.InterviewerMode)
					{
						this.ActiveTab = WinFormTabPages.InterviewerPage;
					}
					else
					{
						this.ActiveTab = WinFormTabPages.AdvancedPage;
					}

					// ActivatePage builds the tree for the loaded project before the saved page is
					// restored below.
					this.ActivatePage();

					// ActiveUIPage holds a node type and a node id joined by '$', and is split at
					// the first '$' only. For "Server$7", the type is "Server", the id is "7", and
					// ScreenMap gives ServerScreen. A value with no '$' has no second part, so the
					// indexing throws and the open is reported as failed.
					string[] splitstrings = activeUIpage.Split(new Char[] {'$'}, 2);
					this.Params.NodeID = splitstrings[1];
					// The saved page names no parent node. The tree built by ActivatePage has it,
					// and UpdateSelection copies it to Params from the saved page's node.
					TreeData.ActiveNodeName = splitstrings[0];
					TreeData.ActiveNodeID = splitstrings[1];
					this.ShowTreeView();
					this.Params.Operation = EnumOperations.OPR_CLICKED;
					this.Params.CurrentScreen = ScreenMap[splitstrings[0]];

					this.CallUILogic();
				}
			}
			catch(Exception)
			{
				MessageBox.Show("Error Message: Unable to Open File.", "Error Message");
			}
			return String.Empty;
		}

		/// <summary>
		/// Captures the active MDI child of the active form before the print dialog opens. Printing
		/// raises PrintPage, which Helper.pd_PrintPage handles.
		/// </summary>
		private void PrintLannoriaForm()
		{
			System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
			pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(Helper.pd_PrintPage);
			Helper.CaptureScreen(System.Windows.Forms.Form.ActiveForm.ActiveMdiChild);
			PrintDialog dlgPrint = new PrintDialog();
			dlgPrint.Document = pd;
			if(dlgPrint.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				pd.Print();
			}
		}

		/// <summary>
		/// With saveValue 0, saves in place when a file for the project's name already exists in
		/// the folder given by getCurrentMyDocumentsPath. Otherwise, and always with saveValue 1, a
		/// dialog asks for the location and name.
		/// </summary>
		public void SaveProject(int saveValue)
		{
			try
			{
				string pname = Helper.currentProject.Name;
				string path = Support.Utilities.getCurrentMyDocumentsPath();

				if (saveValue == 0 && Support.Utilities.searchFile(path,pname,"xml"))
				{
					ManagerProject project = new ManagerProject();
					Helper.currentProject.Name = pname;
					Helper.currentProject.DateModified = DateTime.Now;
					project.Persistance.Save(path,Helper.currentProject);
					return;
				}
				SaveFileDialog dSave = new SaveFileDialog();
				dSave.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
				dSave.DefaultExt = "xml";
				dSave.AddExtension = true;
				dSave.FilterIndex = 1;
				dSave.RestoreDirectory = true;
				// The dialog's own overwrite prompt is turned off because an existence check with
				// its own Yes/No question follows.
				dSave.OverwritePrompt = false;
				dSave.InitialDirectory = path;
				dSave.FileName = pname;
				if(dSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					string spath = string.Empty;
					string sname = dSave.FileName;
					// Splits the chosen path into the folder, kept with its trailing separator,
					// and the file name. For example, "C:\Docs\Plan.v2.xml" gives "C:\Docs\" and
					// "Plan.v2" once the part from the last '.' is removed.
					string[] names = sname.Split(Path.DirectorySeparatorChar);
					sname = names[names.Length-1];
					for (int i=0; i< names.Length-1; i++)
					{
						spath = spath + names[i] + Path.DirectorySeparatorChar;
					}

					int idx = sname.LastIndexOf('.');
					sname = sname.Remove(idx, sname.Length-idx);

					// Answering No leaves the project and its name unchanged.
					if (Support.Utilities.searchFile(spath, sname, "xml"))
					{
						if (DialogResult.No == MessageBox.Show(
							"A project with this name already exists. Do you want to overwrite?",
							"Project Name Entry Error", MessageBoxButtons.YesNo))
						{
							return; 
						}
					}
					
					ManagerProject project = new ManagerProject();
					// The project takes the chosen file name before it is saved. Under another
					// name it is a copy, with a GUID of its own, by which the project list opens it.
					if (!sname.Equals(pname))
					{
						// The System and Project pages are visited under the project's GUID, so
						// the copy keeps them visited under its own.
						string guid = Helper.currentProject.Guid.ToString();
						Helper.currentProject.Guid = Guid.NewGuid();
						System.Collections.Hashtable visited = Helper.currentProject.Interviewer.VisitedUIPages.DictionaryEntries;
						// The keys are copied into an ArrayList first, because a Hashtable cannot
						// be changed while its Keys are being enumerated. Each value is added
						// again under its key with the old GUID text replaced by the new one; the
						// old keys remain in the table.
						foreach (string page in new System.Collections.ArrayList(visited.Keys))
						{
							visited[page.Replace(guid, Helper.currentProject.Guid.ToString())] = visited[page];
						}
					}
					// The chosen name is set after the GUID change, so both are in place when Save
					// writes the file to the chosen folder.
					Helper.currentProject.Name = sname;
					Helper.currentProject.DateModified = DateTime.Now;
					project.Persistance.Save(spath,Helper.currentProject);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Asks for a name and description, makes a new project from them the current one, and
		/// refreshes the project summary. An empty name reopens the dialog by calling NewProject
		/// again. Cancel leaves the current project untouched.
		/// </summary>
		private void NewProject()
		{
			try
			{
				DialogboxNew newProject = new DialogboxNew();
				String projectName = "Project1";

				if (newProject.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				{
					projectName = newProject.getProjectNameText();
					if(projectName.Equals(string.Empty))
					{
						this.NewProject();
						return;
					}
					ManagerProject project = new ManagerProject();
					Helper.currentProject = project.Persistance.Create("TempPath",projectName);
					Helper.currentProject.Description = newProject.getProjectDescriptionText();

					this.Params.currentProject = Helper.currentProject;
					this.Params.CurrentScreen = EnumScreens.ProjectSummaryScreen;
					// The new project is shown on the project summary screen through a
					// OPR_REFRESH request with no node ids.
					this.Params.Operation = EnumOperations.OPR_REFRESH;
					this.Params.ParentNodeid = string.Empty;
					this.Params.NodeID = string.Empty;
					this.CallUILogic();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Depth-first search for the node whose type equals TreeData.ActiveNodeName and, when
		/// ActiveNodeID is not empty, whose NodeID equals it too. A match becomes the selection and
		/// ActiveNode, and its ids go into Params. A node's children are searched only while
		/// nothing is selected. For example, ActiveNodeName "Server" with ActiveNodeID "7" selects
		/// the Server node whose NodeID is "7".
		/// </summary>
		private void UpdateSelection(System.Windows.Forms.TreeNode root)
		{
			Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData treeData =
				(Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData)root.Tag;
			if (treeData.NodeType.Equals(
				Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData.ActiveNodeName))
			{
				if (String.Empty != Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData.ActiveNodeID)
				{
					if (treeData.NodeID.Equals(Lannoria.UILogic.Screens.Control.UIData.ComplexData.TreeData.ActiveNodeID))
					{
						this.ActiveTreeView.SelectedNode = root;
						this.ActiveTreeView.Select();
						this.ActiveNode = root;
						this.Params.NodeID = treeData.NodeID;
						this.Params.ParentNodeid = treeData.NodeParentID;
					}
				}
				else
				{
					this.ActiveTreeView.SelectedNode = root;
					this.ActiveTreeView.Select();
					this.ActiveNode = root;
					this.Params.NodeID = treeData.NodeID;
					this.Params.ParentNodeid = treeData.NodeParentID;
				}
			}
			if (null == this.ActiveTreeView.SelectedNode)
			{
				foreach (TreeNode treeNode in root.Nodes)
				{
					UpdateSelection(treeNode);
				}
			}
		}

		/// <summary>
		/// Colours nodes in tree order from EnableTreeNodeItem and clears the flag once the
		/// selected node is reached. Every node after the selection is therefore gray, which
		/// TreeView_BeforeSelect then refuses.
		/// </summary>
		private void SetNodeState(TreeNode node)
		{
			node.ForeColor = EnableTreeNodeItem ? Color.Black : Color.Gray;
			if (node == this.ActiveTreeView.SelectedNode)
			{
				EnableTreeNodeItem = false;
			}
			foreach (TreeNode subNode in node.Nodes)
			{
				SetNodeState(subNode);
			}
		}

		/// <summary>
		/// Only selections made by mouse or keyboard start a request. Selections made in code, as
		/// by UpdateSelection and SearchIn while the tree is rebuilt, report another action and are
		/// ignored, so a rebuild does not send a new request.
		/// </summary>
		private void TreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if (null == e.Node)
			{
				return;
			}
			if (TreeViewAction.ByMouse == e.Action || TreeViewAction.ByKeyboard == e.Action)
			{
				// The node's Tag must be its TreeData. ScreenMap turns the node type into the
				// screen, and the node's ids go along with the request.
				TreeData treeData = (TreeData)e.Node.Tag;
				this.Params.NodeID = treeData.NodeID;
				this.Params.ParentNodeid = treeData.NodeParentID;
				this.Params.Operation = EnumOperations.OPR_CLICKED;
				this.Params.CurrentScreen = ScreenMap[treeData.NodeType];
				this.CallUILogic();
			}
		}

		/// <summary>
		/// Gray marks a disabled node, painted by CreateSubNodes. Only user selections are
		/// cancelled, so code can still select a gray node.
		/// </summary>
		private void TreeView_BeforeSelect(object sender, System.Windows.Forms.TreeViewCancelEventArgs e)
		{
			if (null == e.Node)
			{
				return;
			}
			if (TreeViewAction.ByMouse == e.Action || TreeViewAction.ByKeyboard == e.Action)
			{
				if (Color.Gray == e.Node.ForeColor)
				{
					e.Cancel = true;
				}
			}
		}

		/// <summary>
		/// Builds a new BOM from two lists: each BOM line goes into BOMList and each accessory line
		/// into AccessoriesList, keyed by its part number. Description, price and type are copied,
		/// and quantity is cast to uint.
		/// </summary>
		public Lannoria.BillOfMaterial.BOM FillBOMObject(Lannoria.UILogic.Screens.Control.UIData.ComplexData.BOMInfoList bomInfoList, Lannoria.UILogic.Screens.Control.UIData.ComplexData.BOMInfoList accessoriesInfoList)
		{
			Lannoria.BillOfMaterial.BOM component = new Lannoria.BillOfMaterial.BOM();

			foreach (BOMInfo bomInfo in bomInfoList)
			{
				Lannoria.BillOfMaterial.BOM._BOMType type = new Lannoria.BillOfMaterial.BOM._BOMType();

				type.Description = bomInfo.Description;
				type.PartNumber = bomInfo.PartNumber;
				type.Price = bomInfo.Price;
				type.Quantity = (uint)bomInfo.Quantity;
				type.Type = bomInfo.BOMType;

				component.BOMList.Add(type.PartNumber, type);
			}



			foreach (BOMInfo bomInfo in accessoriesInfoList)
			{
				Lannoria.BillOfMaterial.BOM._BOMType type = new Lannoria.BillOfMaterial.BOM._BOMType();

				type.Description = bomInfo.Description;
				type.PartNumber = bomInfo.PartNumber;
				type.Price = bomInfo.Price;
				type.Quantity = (uint)bomInfo.Quantity;
				type.Type = bomInfo.BOMType;

				component.AccessoriesList.Add(type.PartNumber, type);
			}


			return component;
		}

		#endregion
	}
}
