/*
 * Shows the start page inside the MDI parent: a project summary with counts, a panel for building
 * a solution in interviewer or advanced mode, and three example links. LoadControlData copies the
 * project, design and solution totals from the ProjectSummaryScreen held in Helper.uiScreen into
 * the count labels. Each link handler writes the target screen, operation and node ids into the
 * parent LannoriaForm's Params and then calls CallUILogic, so the parent decides what opens next.
 * The screen object must already be in Helper.uiScreen; when it is null a message is shown and
 * CallUILogic is not called.
 */
#region Imports

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;

using System.Resources;

#endregion

namespace WinForm
{
	/// <summary>
	/// Start page shown inside the LannoriaForm MDI parent. It reads its counts and example node ids
	/// from the screen object held in Helper.uiScreen.
	/// </summary>
	public class HomeForm : LannoriaBaseForm
	{
		#region Windows Form Designer generated code

		private System.Windows.Forms.Panel HomePanelBuildSolution;
		private System.Windows.Forms.Label Panel2Title;
		private System.Windows.Forms.Label lblBuildSolution;
		private System.Windows.Forms.LinkLabel linkInterviewer;
		private System.Windows.Forms.LinkLabel linkAdvanced;
		private System.Windows.Forms.Label lblSolutions;
		private System.Windows.Forms.Label lblDesigns;
		private System.Windows.Forms.Label lblProjects;
		private System.Windows.Forms.Label lblProjectSummary;
		private System.Windows.Forms.Label Panel1Title;
		private System.Windows.Forms.Panel HomePanelProjectSummary;
		private System.Windows.Forms.Panel HomePanelExamples;
		private System.Windows.Forms.Label lblExamples;
		private System.Windows.Forms.Label Panel3Title;
		private System.Windows.Forms.LinkLabel linkSingleServer;
		private System.Windows.Forms.LinkLabel linkLanClients;
		private System.Windows.Forms.LinkLabel linkSanClients;
		/// <summary>
		/// The three count labels start without text and are filled only by LoadControlData.
		/// </summary>
		private System.Windows.Forms.Label lblProjectCount;
		private System.Windows.Forms.Label lblDesignCount;
		private System.Windows.Forms.Label lblSolutionCount;
		/// Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds all controls; the counts stay blank until LoadControlData runs.
		/// </summary>
		public HomeForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Releases the components container only on an explicit dispose, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out three panels: the summary panel on the left from x 0 to 208, and the build and
		/// examples panels on the right at x 208. Each panel has Anchor None, so it is not resized
		/// with the form. Layout is suspended while children are added and resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HomeForm));
			this.HomePanelBuildSolution = new System.Windows.Forms.Panel();
			this.linkAdvanced = new System.Windows.Forms.LinkLabel();
			this.lblBuildSolution = new System.Windows.Forms.Label();
			this.Panel2Title = new System.Windows.Forms.Label();
			this.linkInterviewer = new System.Windows.Forms.LinkLabel();
			this.lblSolutions = new System.Windows.Forms.Label();
			this.lblDesigns = new System.Windows.Forms.Label();
			this.lblProjects = new System.Windows.Forms.Label();
			this.lblProjectSummary = new System.Windows.Forms.Label();
			this.Panel1Title = new System.Windows.Forms.Label();
			this.HomePanelProjectSummary = new System.Windows.Forms.Panel();
			this.lblSolutionCount = new System.Windows.Forms.Label();
			this.lblDesignCount = new System.Windows.Forms.Label();
			this.lblProjectCount = new System.Windows.Forms.Label();
			this.HomePanelExamples = new System.Windows.Forms.Panel();
			this.lblExamples = new System.Windows.Forms.Label();
			this.Panel3Title = new System.Windows.Forms.Label();
			this.linkSingleServer = new System.Windows.Forms.LinkLabel();
			this.linkLanClients = new System.Windows.Forms.LinkLabel();
			this.linkSanClients = new System.Windows.Forms.LinkLabel();
			this.HomePanelBuildSolution.SuspendLayout();
			this.HomePanelProjectSummary.SuspendLayout();
			this.HomePanelExamples.SuspendLayout();
			this.SuspendLayout();
			// 
			// HomePanelBuildSolution
			// 
			this.HomePanelBuildSolution.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.HomePanelBuildSolution.Controls.Add(this.linkAdvanced);
			this.HomePanelBuildSolution.Controls.Add(this.lblBuildSolution);
			this.HomePanelBuildSolution.Controls.Add(this.Panel2Title);
			this.HomePanelBuildSolution.Controls.Add(this.linkInterviewer);
			this.HomePanelBuildSolution.Location = new System.Drawing.Point(208, 10);
			this.HomePanelBuildSolution.Name = "HomePanelBuildSolution";
			this.HomePanelBuildSolution.Size = new System.Drawing.Size(384, 176);
			this.HomePanelBuildSolution.TabIndex = 1;
			// 
			// linkAdvanced
			// 
			this.linkAdvanced.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkAdvanced.Location = new System.Drawing.Point(200, 144);
			this.linkAdvanced.Name = "linkAdvanced";
			this.linkAdvanced.Size = new System.Drawing.Size(88, 23);
			this.linkAdvanced.TabIndex = 3;
			this.linkAdvanced.TabStop = true;
			this.linkAdvanced.Text = "Advanced";
			this.linkAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkAdvanced_LinkClicked);
			// 
			// lblBuildSolution
			// 
			this.lblBuildSolution.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblBuildSolution.Location = new System.Drawing.Point(16, 56);
			this.lblBuildSolution.Name = "lblBuildSolution";
			this.lblBuildSolution.Size = new System.Drawing.Size(344, 72);
			this.lblBuildSolution.TabIndex = 1;
			this.lblBuildSolution.Text = "Build an IXVEVO StorageWorks backup solution tailored to meet the needs of your busin" +
				"ess.  Choose interviewer mode to guide you through defining your system and gene" +
				"rating a solution, or advanced mode if you want to directly access all of the to" +
				"ol\'s functions.";
			this.lblBuildSolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Panel2Title
			// 
			this.Panel2Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Panel2Title.BackColor = System.Drawing.Color.Teal;
			this.Panel2Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Panel2Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Panel2Title.Location = new System.Drawing.Point(0, 16);
			this.Panel2Title.Name = "Panel2Title";
			this.Panel2Title.Size = new System.Drawing.Size(384, 23);
			this.Panel2Title.TabIndex = 0;
			this.Panel2Title.Text = "Build your own solution";
			this.Panel2Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkInterviewer
			// 
			this.linkInterviewer.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkInterviewer.Location = new System.Drawing.Point(86, 144);
			this.linkInterviewer.Name = "linkInterviewer";
			this.linkInterviewer.TabIndex = 2;
			this.linkInterviewer.TabStop = true;
			this.linkInterviewer.Text = "Interviewer";
			this.linkInterviewer.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkInterviewer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInterviewer_LinkClicked);
			// 
			// lblSolutions
			// 
			this.lblSolutions.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSolutions.BackColor = System.Drawing.Color.White;
			this.lblSolutions.Location = new System.Drawing.Point(16, 160);
			this.lblSolutions.Name = "lblSolutions";
			this.lblSolutions.Size = new System.Drawing.Size(88, 23);
			this.lblSolutions.TabIndex = 4;
			this.lblSolutions.Text = "Total Solutions :";
			this.lblSolutions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDesigns
			// 
			this.lblDesigns.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDesigns.BackColor = System.Drawing.Color.White;
			this.lblDesigns.Location = new System.Drawing.Point(16, 136);
			this.lblDesigns.Name = "lblDesigns";
			this.lblDesigns.Size = new System.Drawing.Size(88, 23);
			this.lblDesigns.TabIndex = 3;
			this.lblDesigns.Text = "Total Designs :";
			this.lblDesigns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProjects
			// 
			this.lblProjects.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblProjects.BackColor = System.Drawing.Color.White;
			this.lblProjects.Location = new System.Drawing.Point(16, 112);
			this.lblProjects.Name = "lblProjects";
			this.lblProjects.Size = new System.Drawing.Size(88, 23);
			this.lblProjects.TabIndex = 2;
			this.lblProjects.Text = "Total Projects :";
			this.lblProjects.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProjectSummary
			// 
			this.lblProjectSummary.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblProjectSummary.BackColor = System.Drawing.Color.White;
			this.lblProjectSummary.Location = new System.Drawing.Point(16, 56);
			this.lblProjectSummary.Name = "lblProjectSummary";
			this.lblProjectSummary.Size = new System.Drawing.Size(184, 40);
			this.lblProjectSummary.TabIndex = 1;
			this.lblProjectSummary.Text = "Summary of your projects, designs and solutions";
			this.lblProjectSummary.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Panel1Title
			// 
			this.Panel1Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Panel1Title.BackColor = System.Drawing.Color.Teal;
			this.Panel1Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Panel1Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Panel1Title.Location = new System.Drawing.Point(0, 16);
			this.Panel1Title.Name = "Panel1Title";
			this.Panel1Title.Size = new System.Drawing.Size(208, 23);
			this.Panel1Title.TabIndex = 0;
			this.Panel1Title.Text = "Project Summary";
			this.Panel1Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HomePanelProjectSummary
			// 
			this.HomePanelProjectSummary.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.HomePanelProjectSummary.BackColor = System.Drawing.Color.White;
			this.HomePanelProjectSummary.Controls.Add(this.lblSolutionCount);
			this.HomePanelProjectSummary.Controls.Add(this.lblDesignCount);
			this.HomePanelProjectSummary.Controls.Add(this.lblProjectCount);
			this.HomePanelProjectSummary.Controls.Add(this.lblSolutions);
			this.HomePanelProjectSummary.Controls.Add(this.lblDesigns);
			this.HomePanelProjectSummary.Controls.Add(this.lblProjects);
			this.HomePanelProjectSummary.Controls.Add(this.lblProjectSummary);
			this.HomePanelProjectSummary.Controls.Add(this.Panel1Title);
			this.HomePanelProjectSummary.Location = new System.Drawing.Point(0, 10);
			this.HomePanelProjectSummary.Name = "HomePanelProjectSummary";
			this.HomePanelProjectSummary.Size = new System.Drawing.Size(208, 473);
			this.HomePanelProjectSummary.TabIndex = 1;
			// 
			// lblSolutionCount
			// 
			this.lblSolutionCount.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSolutionCount.BackColor = System.Drawing.Color.White;
			this.lblSolutionCount.Location = new System.Drawing.Point(112, 160);
			this.lblSolutionCount.Name = "lblSolutionCount";
			this.lblSolutionCount.Size = new System.Drawing.Size(24, 23);
			this.lblSolutionCount.TabIndex = 7;
			this.lblSolutionCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDesignCount
			// 
			this.lblDesignCount.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDesignCount.BackColor = System.Drawing.Color.White;
			this.lblDesignCount.Location = new System.Drawing.Point(112, 136);
			this.lblDesignCount.Name = "lblDesignCount";
			this.lblDesignCount.Size = new System.Drawing.Size(24, 23);
			this.lblDesignCount.TabIndex = 6;
			this.lblDesignCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProjectCount
			// 
			this.lblProjectCount.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblProjectCount.BackColor = System.Drawing.Color.White;
			this.lblProjectCount.Location = new System.Drawing.Point(112, 112);
			this.lblProjectCount.Name = "lblProjectCount";
			this.lblProjectCount.Size = new System.Drawing.Size(24, 23);
			this.lblProjectCount.TabIndex = 5;
			this.lblProjectCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HomePanelExamples
			// 
			this.HomePanelExamples.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.HomePanelExamples.BackColor = System.Drawing.Color.White;
			this.HomePanelExamples.Controls.Add(this.lblExamples);
			this.HomePanelExamples.Controls.Add(this.Panel3Title);
			this.HomePanelExamples.Controls.Add(this.linkSingleServer);
			this.HomePanelExamples.Controls.Add(this.linkLanClients);
			this.HomePanelExamples.Controls.Add(this.linkSanClients);
			this.HomePanelExamples.Location = new System.Drawing.Point(208, 234);
			this.HomePanelExamples.Name = "HomePanelExamples";
			this.HomePanelExamples.Size = new System.Drawing.Size(384, 248);
			this.HomePanelExamples.TabIndex = 2;
			// 
			// lblExamples
			// 
			this.lblExamples.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblExamples.BackColor = System.Drawing.Color.White;
			this.lblExamples.Location = new System.Drawing.Point(16, 72);
			this.lblExamples.Name = "lblExamples";
			this.lblExamples.Size = new System.Drawing.Size(200, 40);
			this.lblExamples.TabIndex = 0;
			this.lblExamples.Text = "View tape backup configurations and solutions for direct attach, Ethernet, and SA" +
				"N systems.";
			this.lblExamples.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Panel3Title
			// 
			this.Panel3Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Panel3Title.BackColor = System.Drawing.Color.Teal;
			this.Panel3Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Panel3Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Panel3Title.Location = new System.Drawing.Point(0, 0);
			this.Panel3Title.Name = "Panel3Title";
			this.Panel3Title.Size = new System.Drawing.Size(384, 23);
			this.Panel3Title.TabIndex = 4;
			this.Panel3Title.Text = "Examples";
			this.Panel3Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkSingleServer
			// 
			this.linkSingleServer.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkSingleServer.BackColor = System.Drawing.Color.White;
			this.linkSingleServer.Location = new System.Drawing.Point(216, 72);
			this.linkSingleServer.Name = "linkSingleServer";
			this.linkSingleServer.Size = new System.Drawing.Size(152, 23);
			this.linkSingleServer.TabIndex = 1;
			this.linkSingleServer.TabStop = true;
			this.linkSingleServer.Text = "Single server";
			this.linkSingleServer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSingleServer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSingleServer_LinkClicked);
			// 
			// linkLanClients
			// 
			this.linkLanClients.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkLanClients.BackColor = System.Drawing.Color.White;
			this.linkLanClients.Location = new System.Drawing.Point(216, 88);
			this.linkLanClients.Name = "linkLanClients";
			this.linkLanClients.Size = new System.Drawing.Size(152, 23);
			this.linkLanClients.TabIndex = 2;
			this.linkLanClients.TabStop = true;
			this.linkLanClients.Text = "LAN clients single server";
			this.linkLanClients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLanClients.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLanClients_LinkClicked);
			// 
			// linkSanClients
			// 
			this.linkSanClients.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkSanClients.BackColor = System.Drawing.Color.White;
			this.linkSanClients.Location = new System.Drawing.Point(216, 104);
			this.linkSanClients.Name = "linkSanClients";
			this.linkSanClients.Size = new System.Drawing.Size(152, 23);
			this.linkSanClients.TabIndex = 3;
			this.linkSanClients.TabStop = true;
			this.linkSanClients.Text = "SAN clients tape automation";
			this.linkSanClients.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkSanClients.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSanClients_LinkClicked);
			// 
			// HomeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.HomePanelExamples);
			this.Controls.Add(this.HomePanelBuildSolution);
			this.Controls.Add(this.HomePanelProjectSummary);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HomeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.HomeForm_Load);
			this.HomePanelBuildSolution.ResumeLayout(false);
			this.HomePanelProjectSummary.ResumeLayout(false);
			this.HomePanelExamples.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Starts interviewer mode. The target is ProjectSummaryScreen with OPR_INTERVIEWER, and
		/// both node ids are sent as empty strings.
		/// </summary>
		private void linkInterviewer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// The cast yields null when the form has no MDI parent. The next line then throws
				// a NullReferenceException, which the catch below reports.
				LannoriaForm parentLannoriaForm = (LannoriaForm) this.MdiParent;

				parentLannoriaForm.Params.CurrentScreen = EnumScreens.ProjectSummaryScreen;
				parentLannoriaForm.Params.Operation = EnumOperations.OPR_INTERVIEWER;
				

				// A non-null screen of another type makes this cast throw InvalidCastException, so
				// only null reaches the check. The screen and operation are already written to
				// Params, so on this early return they remain set although CallUILogic is not
				// called.
				ProjectSummaryScreen projectSummaryScreen = (ProjectSummaryScreen) Helper.uiScreen;
				if (projectSummaryScreen == null)
				{	// Screen object null
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE19);
					return;
				}
				string parentNodeid = string.Empty;
				string nodeid = string.Empty;

				parentLannoriaForm.Params.ParentNodeid = parentNodeid;
				parentLannoriaForm.Params.NodeID = nodeid;

				// Hands the filled Params to the parent, which acts on them. CurrentScreen,
				// Operation and both ids must all be set before this call.
				parentLannoriaForm.CallUILogic();
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
			}
		}

		/// <summary>
		/// Same flow as the interviewer link; only the operation differs, OPR_ADVANCED.
		/// </summary>
		private void linkAdvanced_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				LannoriaForm parentLannoriaForm = (LannoriaForm) this.MdiParent;

				parentLannoriaForm.Params.CurrentScreen = EnumScreens.ProjectSummaryScreen;
				parentLannoriaForm.Params.Operation = EnumOperations.OPR_ADVANCED;
				

				ProjectSummaryScreen projectSummaryScreen = (ProjectSummaryScreen) Helper.uiScreen;
				if (projectSummaryScreen == null)
				{	// Screen object null
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE19);
					return;
				}
				string parentNodeid = string.Empty;
				string nodeid = string.Empty;

				parentLannoriaForm.Params.ParentNodeid = parentNodeid;
				parentLannoriaForm.Params.NodeID = nodeid;


				parentLannoriaForm.CallUILogic();
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
			}
		}

		/// <summary>
		/// Maximizes the child inside the MDI parent and clears the maximize and minimize boxes
		/// again at runtime, inside a suspended layout so the changes are applied together.
		/// </summary>
		private void HomeForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.SuspendLayout();
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;

				this.ResumeLayout();

				return;
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
				return;
			}
		}


		/// <summary>
		/// Only checks that the screen object is present and sets no control state. Unlike the
		/// other methods, it shows a literal message rather than ERR_MESSAGE19.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				ProjectSummaryScreen projectSummaryScreen = (ProjectSummaryScreen) Helper.uiScreen;
				if (projectSummaryScreen == null) 
				{	// Screen object null
					MessageBox.Show("Project Summary Screen not available");
					return;
				}
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
			}
		}

		internal override void LoadControlData()
		{
			try
			{
				ProjectSummaryScreen projectSummaryScreen = (ProjectSummaryScreen) Helper.uiScreen;
				if (projectSummaryScreen == null) 
				{	// Screen object null
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE19);
					return;
				}
				// Each total is shown only when its data is in DF_INT format, for example intData
				// 3 becomes the text "3". Any other format leaves the label as it was, which is
				// blank on first load.
				if (projectSummaryScreen.ctrllblTotalProjects.UiData.format == EnumDataFormat.DF_INT)
				{
					lblProjectCount.Text = projectSummaryScreen.ctrllblTotalProjects.UiData.intData.ToString();
				}
				if (projectSummaryScreen.ctrllblTotalDesigns.UiData.format == EnumDataFormat.DF_INT)
				{
					lblDesignCount.Text = projectSummaryScreen.ctrllblTotalDesigns.UiData.intData.ToString();
				}
				if (projectSummaryScreen.ctrllblTotlaSolutions.UiData.format == EnumDataFormat.DF_INT)
				{
					lblSolutionCount.Text = projectSummaryScreen.ctrllblTotlaSolutions.UiData.intData.ToString();
				}
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
			}
		}
		/// <summary>
		/// Opens the single-server example: ProjectScreen with OPR_CLICKED. NodeID comes from the
		/// string data of the screen's single-server control, and the parent id is empty.
		/// </summary>
		private void linkSingleServer_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				LannoriaForm parentLannoriaForm = (LannoriaForm) this.MdiParent;

				parentLannoriaForm.Params.CurrentScreen = EnumScreens.ProjectScreen;
				parentLannoriaForm.Params.Operation = EnumOperations.OPR_CLICKED;
				
				ProjectSummaryScreen projectSummaryScreen = (ProjectSummaryScreen) Helper.uiScreen;
				if (projectSummaryScreen == null) 
				{	// Screen object null
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE19);
					return;
				}
				parentLannoriaForm.Params.ParentNodeid = string.Empty; 
				parentLannoriaForm.Params.NodeID = projectSummaryScreen.ctrllblProjectSingleServerData.UiData.stringData; 

				parentLannoriaForm.CallUILogic();
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
			}
		}

		/// <summary>
		/// Same flow as the single-server link, with NodeID taken from the SAN tape automation
		/// control.
		/// </summary>
		private void linkSanClients_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				LannoriaForm parentLannoriaForm = (LannoriaForm) this.MdiParent;

				parentLannoriaForm.Params.CurrentScreen = EnumScreens.ProjectScreen;
				parentLannoriaForm.Params.Operation = EnumOperations.OPR_CLICKED;
				
				ProjectSummaryScreen projectSummaryScreen = (ProjectSummaryScreen) Helper.uiScreen;
				if (projectSummaryScreen == null) 
				{	// Screen object null
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE19);
					return;
				}
				parentLannoriaForm.Params.ParentNodeid = string.Empty; 
				parentLannoriaForm.Params.NodeID = projectSummaryScreen.ctrllblProjectSanClientTapeAutomationData.UiData.stringData; 				

				parentLannoriaForm.CallUILogic();
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
			}
		}

		/// <summary>
		/// Same flow as the single-server link, with NodeID taken from the LAN client single-server
		/// control.
		/// </summary>
		private void linkLanClients_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				LannoriaForm parentLannoriaForm = (LannoriaForm) this.MdiParent;

				parentLannoriaForm.Params.CurrentScreen = EnumScreens.ProjectScreen;
				parentLannoriaForm.Params.Operation = EnumOperations.OPR_CLICKED;
				
				ProjectSummaryScreen projectSummaryScreen = (ProjectSummaryScreen) Helper.uiScreen;
				if (projectSummaryScreen == null) 
				{	// Screen object null
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE19);
					return;
				}
				parentLannoriaForm.Params.ParentNodeid = string.Empty; 
				parentLannoriaForm.Params.NodeID = projectSummaryScreen.ctrllblProjectLANClientSingleServerData.UiData.stringData; 				

				parentLannoriaForm.CallUILogic();
			}
			catch(Exception error)
			{
				MessageBox.Show("Error Message : " + error.Message,"Error Message");
			}
		}

	}
}
