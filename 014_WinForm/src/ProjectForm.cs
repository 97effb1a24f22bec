/*
 * Shows a project summary: the creation and modification dates, per-category device counts and a
 * checkbox list of designs, all read from the current ProjectScreen in Helper.uiScreen by the
 * LoadControlState and LoadControlData overrides. The buttons and the list's context menu turn
 * user actions into requests. Each writes the screen, operation and node id into the Params of the
 * MDI parent LannoriaForm and then calls CallUILogic. Next and New first copy the list rows back
 * into the screen's projectInfoList through UpdateProject. Copy and Delete instead flag the
 * checked entries with IsSelected. Every handler except Save, Edit and Help assumes the form is an
 * MDI child of LannoriaForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;



using Lannoria.UILogic;

namespace WinForm
{
	/// <summary>
	/// Summary description for ProjectForm.
	/// </summary>
	public class ProjectForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Label Title;		
		private System.Windows.Forms.Label lblConfiguration;
		private System.Windows.Forms.Label lblDesigns;
		private System.Windows.Forms.Label lblCreationDate;
		private System.Windows.Forms.Label lblLastModified;
		private System.Windows.Forms.Label lblExternalDisk;
		private System.Windows.Forms.Label lblComputer;
		private System.Windows.Forms.Label lblInfrastructureSAN;
		private System.Windows.Forms.Label lblExternalAutomation;
		private System.Windows.Forms.Label lblDevices;
		private System.Windows.Forms.Label lblInfrastructureLAN;
		private System.Windows.Forms.Label lblExternalTape;
		private System.Windows.Forms.Label lblHBA;
		private System.Windows.Forms.ContextMenu MyPopupMenu;
		private System.Windows.Forms.MenuItem MenuItemNew;
		private System.Windows.Forms.MenuItem MenuItemCopy;
		private System.Windows.Forms.MenuItem MenuItemDelete;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColDesign;
		private System.Windows.Forms.ColumnHeader ColRelavence;
		private System.Windows.Forms.ColumnHeader ColCreation;
		private System.Windows.Forms.ColumnHeader ColModified;
		private System.Windows.Forms.ColumnHeader ColSolutions;
		private System.Windows.Forms.LinkLabel lnkSaveProject;
		private System.Windows.Forms.Label lblSelectDescription;
		private System.Windows.Forms.Button btnNEw;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnCopy;
		/// <summary>
		/// Row i of this list is filled from projectInfoList[i] and never reordered, so Copy and
		/// Delete use the checked row indices directly as indices into projectInfoList.
		/// </summary>
		private System.Windows.Forms.ListView lstViewDesigns;
		private System.Windows.Forms.MenuItem menuItemEdit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;		

		public ProjectForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// InitializeComponent never assigns components, so it stays null and the null check
			// below keeps Dispose from throwing.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProjectForm));
			this.Title = new System.Windows.Forms.Label();
			this.MyPopupMenu = new System.Windows.Forms.ContextMenu();
			this.MenuItemNew = new System.Windows.Forms.MenuItem();
			this.MenuItemCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.lblConfiguration = new System.Windows.Forms.Label();
			this.lblDesigns = new System.Windows.Forms.Label();
			this.lblCreationDate = new System.Windows.Forms.Label();
			this.lblLastModified = new System.Windows.Forms.Label();
			this.lblExternalDisk = new System.Windows.Forms.Label();
			this.lblComputer = new System.Windows.Forms.Label();
			this.lblInfrastructureSAN = new System.Windows.Forms.Label();
			this.lblExternalAutomation = new System.Windows.Forms.Label();
			this.lblDevices = new System.Windows.Forms.Label();
			this.lblInfrastructureLAN = new System.Windows.Forms.Label();
			this.lblExternalTape = new System.Windows.Forms.Label();
			this.lblHBA = new System.Windows.Forms.Label();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNEw = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.lstViewDesigns = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColDesign = new System.Windows.Forms.ColumnHeader();
			this.ColRelavence = new System.Windows.Forms.ColumnHeader();
			this.ColCreation = new System.Windows.Forms.ColumnHeader();
			this.ColModified = new System.Windows.Forms.ColumnHeader();
			this.ColSolutions = new System.Windows.Forms.ColumnHeader();
			this.lblSelectDescription = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 1;
			this.Title.Text = "Project";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// MyPopupMenu
			// 
			this.MyPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.MenuItemNew,
																						this.MenuItemCopy,
																						this.MenuItemDelete,
																						this.menuItemEdit});
			// 
			// MenuItemNew
			// 
			this.MenuItemNew.Index = 0;
			this.MenuItemNew.Text = "&New";
			this.MenuItemNew.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// MenuItemCopy
			// 
			this.MenuItemCopy.Enabled = false;
			this.MenuItemCopy.Index = 1;
			this.MenuItemCopy.Text = "Cop&y";
			this.MenuItemCopy.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// MenuItemDelete
			// 
			this.MenuItemDelete.Index = 2;
			this.MenuItemDelete.Text = "&Delete";
			this.MenuItemDelete.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Enabled = false;
			this.menuItemEdit.Index = 3;
			this.menuItemEdit.Text = "&Edit";
			// 
			// lblConfiguration
			// 
			this.lblConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblConfiguration.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblConfiguration.Location = new System.Drawing.Point(16, 58);
			this.lblConfiguration.Name = "lblConfiguration";
			this.lblConfiguration.Size = new System.Drawing.Size(152, 16);
			this.lblConfiguration.TabIndex = 2;
			this.lblConfiguration.Text = "Existing Configuration";
			this.lblConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDesigns
			// 
			this.lblDesigns.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDesigns.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDesigns.Location = new System.Drawing.Point(16, 218);
			this.lblDesigns.Name = "lblDesigns";
			this.lblDesigns.Size = new System.Drawing.Size(152, 16);
			this.lblDesigns.TabIndex = 12;
			this.lblDesigns.Text = "Designs";
			this.lblDesigns.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCreationDate
			// 
			this.lblCreationDate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCreationDate.Location = new System.Drawing.Point(24, 82);
			this.lblCreationDate.Name = "lblCreationDate";
			this.lblCreationDate.Size = new System.Drawing.Size(184, 16);
			this.lblCreationDate.TabIndex = 3;
			this.lblCreationDate.Text = "Creation Date :";
			this.lblCreationDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLastModified
			// 
			this.lblLastModified.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblLastModified.Location = new System.Drawing.Point(24, 98);
			this.lblLastModified.Name = "lblLastModified";
			this.lblLastModified.Size = new System.Drawing.Size(184, 16);
			this.lblLastModified.TabIndex = 4;
			this.lblLastModified.Text = "Last Modified :";
			this.lblLastModified.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblExternalDisk
			// 
			this.lblExternalDisk.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblExternalDisk.Location = new System.Drawing.Point(24, 154);
			this.lblExternalDisk.Name = "lblExternalDisk";
			this.lblExternalDisk.Size = new System.Drawing.Size(144, 16);
			this.lblExternalDisk.TabIndex = 6;
			this.lblExternalDisk.Text = "External Disk";
			this.lblExternalDisk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblComputer
			// 
			this.lblComputer.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblComputer.Location = new System.Drawing.Point(24, 138);
			this.lblComputer.Name = "lblComputer";
			this.lblComputer.Size = new System.Drawing.Size(144, 16);
			this.lblComputer.TabIndex = 5;
			this.lblComputer.Text = "Computer";
			this.lblComputer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfrastructureSAN
			// 
			this.lblInfrastructureSAN.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfrastructureSAN.Location = new System.Drawing.Point(24, 186);
			this.lblInfrastructureSAN.Name = "lblInfrastructureSAN";
			this.lblInfrastructureSAN.Size = new System.Drawing.Size(144, 16);
			this.lblInfrastructureSAN.TabIndex = 8;
			this.lblInfrastructureSAN.Text = "Infrastructure, SAN";
			this.lblInfrastructureSAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblExternalAutomation
			// 
			this.lblExternalAutomation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblExternalAutomation.Location = new System.Drawing.Point(24, 170);
			this.lblExternalAutomation.Name = "lblExternalAutomation";
			this.lblExternalAutomation.Size = new System.Drawing.Size(144, 16);
			this.lblExternalAutomation.TabIndex = 7;
			this.lblExternalAutomation.Text = "External Automation";
			this.lblExternalAutomation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDevices
			// 
			this.lblDevices.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDevices.Location = new System.Drawing.Point(296, 218);
			this.lblDevices.Name = "lblDevices";
			this.lblDevices.Size = new System.Drawing.Size(168, 16);
			this.lblDevices.TabIndex = 13;
			this.lblDevices.Text = "(x) indicates number of devices";
			this.lblDevices.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfrastructureLAN
			// 
			this.lblInfrastructureLAN.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfrastructureLAN.Location = new System.Drawing.Point(176, 170);
			this.lblInfrastructureLAN.Name = "lblInfrastructureLAN";
			this.lblInfrastructureLAN.Size = new System.Drawing.Size(144, 16);
			this.lblInfrastructureLAN.TabIndex = 11;
			this.lblInfrastructureLAN.Text = "Infrastructure, LAN";
			this.lblInfrastructureLAN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblExternalTape
			// 
			this.lblExternalTape.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblExternalTape.Location = new System.Drawing.Point(176, 154);
			this.lblExternalTape.Name = "lblExternalTape";
			this.lblExternalTape.Size = new System.Drawing.Size(144, 16);
			this.lblExternalTape.TabIndex = 10;
			this.lblExternalTape.Text = "External Tape";
			this.lblExternalTape.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHBA
			// 
			this.lblHBA.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHBA.Location = new System.Drawing.Point(176, 138);
			this.lblHBA.Name = "lblHBA";
			this.lblHBA.Size = new System.Drawing.Size(144, 16);
			this.lblHBA.TabIndex = 9;
			this.lblHBA.Text = "HBA, SAN";
			this.lblHBA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.lnkSaveProject);
			this.ButtonPanel.Controls.Add(this.btnEdit);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Controls.Add(this.btnDelete);
			this.ButtonPanel.Controls.Add(this.btnNEw);
			this.ButtonPanel.Controls.Add(this.btnCopy);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 14;
			// 
			// lnkSaveProject
			// 
			this.lnkSaveProject.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkSaveProject.Location = new System.Drawing.Point(8, 8);
			this.lnkSaveProject.Name = "lnkSaveProject";
			this.lnkSaveProject.Size = new System.Drawing.Size(80, 16);
			this.lnkSaveProject.TabIndex = 5;
			this.lnkSaveProject.TabStop = true;
			this.lnkSaveProject.Text = "Save Project";
			this.lnkSaveProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkSaveProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveProject_LinkClicked);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnEdit.Enabled = false;
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(178, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 24);
			this.btnEdit.TabIndex = 4;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.Edit_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNext.BackColor = System.Drawing.SystemColors.Control;
			this.btnNext.Location = new System.Drawing.Point(419, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 3;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(338, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.Delete_Click);
			// 
			// btnNEw
			// 
			this.btnNEw.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNEw.BackColor = System.Drawing.SystemColors.Control;
			this.btnNEw.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNEw.Location = new System.Drawing.Point(99, 8);
			this.btnNEw.Name = "btnNEw";
			this.btnNEw.Size = new System.Drawing.Size(75, 24);
			this.btnNEw.TabIndex = 0;
			this.btnNEw.Text = "New";
			this.btnNEw.Click += new System.EventHandler(this.New_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Enabled = false;
			this.btnCopy.Location = new System.Drawing.Point(258, 8);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 24);
			this.btnCopy.TabIndex = 1;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
			// 
			// lstViewDesigns
			// 
			this.lstViewDesigns.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewDesigns.CheckBoxes = true;
			this.lstViewDesigns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.ColSelect,
																							this.ColDesign,
																							this.ColRelavence,
																							this.ColCreation,
																							this.ColModified,
																							this.ColSolutions});
			this.lstViewDesigns.ContextMenu = this.MyPopupMenu;
			this.lstViewDesigns.FullRowSelect = true;
			this.lstViewDesigns.Location = new System.Drawing.Point(0, 240);
			this.lstViewDesigns.MultiSelect = false;
			this.lstViewDesigns.Name = "lstViewDesigns";
			this.lstViewDesigns.Size = new System.Drawing.Size(584, 176);
			this.lstViewDesigns.TabIndex = 15;
			this.lstViewDesigns.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			// 
			// ColDesign
			// 
			this.ColDesign.Text = "Design";
			this.ColDesign.Width = 100;
			// 
			// ColRelavence
			// 
			this.ColRelavence.Text = "Relevance";
			this.ColRelavence.Width = 89;
			// 
			// ColCreation
			// 
			this.ColCreation.Text = "Creation";
			this.ColCreation.Width = 90;
			// 
			// ColModified
			// 
			this.ColModified.Text = "Modified";
			this.ColModified.Width = 101;
			// 
			// ColSolutions
			// 
			this.ColSolutions.Text = "Solutions";
			this.ColSolutions.Width = 116;
			// 
			// lblSelectDescription
			// 
			this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSelectDescription.Location = new System.Drawing.Point(0, 420);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(576, 23);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select checkbox to copy or delete designs";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ProjectForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblSelectDescription);
			this.Controls.Add(this.lstViewDesigns);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.lblDevices);
			this.Controls.Add(this.lblInfrastructureLAN);
			this.Controls.Add(this.lblExternalTape);
			this.Controls.Add(this.lblHBA);
			this.Controls.Add(this.lblInfrastructureSAN);
			this.Controls.Add(this.lblExternalAutomation);
			this.Controls.Add(this.lblExternalDisk);
			this.Controls.Add(this.lblComputer);
			this.Controls.Add(this.lblLastModified);
			this.Controls.Add(this.lblCreationDate);
			this.Controls.Add(this.lblDesigns);
			this.Controls.Add(this.lblConfiguration);
			this.Controls.Add(this.Title);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ProjectForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProjectForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs before the request is built so the screen's design list matches the rows
				// shown. UpdateProject reports its own errors, so this handler carries on even if
				// that copy failed.
				UpdateProject();
				// This form has to be an MDI child of LannoriaForm. Otherwise this cast or the next
				// line throws.
				LannoriaForm lannoriaForm = ((LannoriaForm)this.MdiParent);
				lannoriaForm.Params.CurrentScreen = EnumScreens.ProjectScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_NEXT;

				ProjectScreen screen = (ProjectScreen) Helper.uiScreen;

				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE2);
					return;
				}

				// The node id comes from a hidden screen control; the parent node id is sent empty
				// for this operation.
				string nodeid = screen.ctrlhidNodeID.UiData.stringData;

				lannoriaForm.Params.ParentNodeid = string.Empty;
				lannoriaForm.Params.NodeID = nodeid;
				lannoriaForm.CallUILogic();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
		private void ProjectForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The window is maximized between SuspendLayout and ResumeLayout so its controls
				// are laid out once, at the final size.
				SuspendLayout();
				LannoriaForm lannoriaForm = ((LannoriaForm)this.MdiParent);				

				WindowState = FormWindowState.Maximized;

				MaximizeBox = false;
				MinimizeBox = false;
				
				ResumeLayout();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		internal override void LoadControlState()
		{
			try
			{
				ProjectScreen screen=(ProjectScreen) Helper.uiScreen;

				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE2);
					return;
				}

				// EnableState is the base form's helper; it applies the screen's stored state for
				// the project list to the list view.
				EnableState(this.lstViewDesigns,screen.ctrllstProjectInfoList.uiState.state);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		internal override void LoadControlData()
		{
			try
			{
				ProjectScreen screen=(ProjectScreen) Helper.uiScreen;

				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE2);
					return;
				}

				// Each label below is rewritten only when its screen control carries the expected
				// data format; otherwise the designer text stays.
				this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				Title=formatTitle(Title);
				
				if(screen.ctrllblCreationDate.UiData.format == EnumDataFormat.DF_DATETIME)
				{
					// The "d" format is the current culture's short date pattern, the same one
					// UpdateProject later parses back with Convert.ToDateTime.
					string compDate=screen.ctrllblCreationDate.UiData.dtDateTimeData.ToString("d");
					this.lblCreationDate.Text = GlobalDefinition.CREATION_DATE+ " "+  compDate;
				}

				if(screen.ctrllblModifiedDate.UiData.format == EnumDataFormat.DF_DATETIME)
				{
					string compDate=screen.ctrllblModifiedDate.UiData.dtDateTimeData.ToString("d");
					this.lblLastModified.Text = GlobalDefinition.LAST_MODIFIED_DATE+ " "+  compDate;
				}

				if(screen.ctrllblComputer.UiData.format == EnumDataFormat.DF_INT)
				{
					// For example, an intData of 3 yields the COMPUTER text followed by " (3) ",
					// with a trailing space.
					this.lblComputer.Text = GlobalDefinition.COMPUTER + " ("+ screen.ctrllblComputer.UiData.intData.ToString() +") ";
				}

				if(screen.ctrllblExtDisk.UiData.format == EnumDataFormat.DF_INT)
				{
					this.lblExternalDisk.Text = GlobalDefinition.EXTERNAL_DISK + " ("+ screen.ctrllblExtDisk.UiData.intData.ToString() +") ";
				}

				if(screen.ctrllblExtAutomation.UiData.format == EnumDataFormat.DF_INT)
				{
					this.lblExternalAutomation.Text = GlobalDefinition.EXTERNAL_AUTOMATION + " ("+ screen.ctrllblExtAutomation.UiData.intData.ToString() +") ";
				}

				if(screen.ctrllblSANInfrastructure.UiData.format == EnumDataFormat.DF_INT)
				{
					this.lblInfrastructureSAN.Text = GlobalDefinition.INFRASTRUCTURE_SAN + " ("+ screen.ctrllblSANInfrastructure.UiData.intData.ToString() +") ";
				}

				if(screen.ctrllblSANHBA.UiData.format == EnumDataFormat.DF_INT)
				{
					this.lblHBA.Text = GlobalDefinition.HBA_SAN +" ("+ screen.ctrllblSANHBA.UiData.intData.ToString() +") ";
				}

				if(screen.ctrllblExtTape.UiData.format == EnumDataFormat.DF_INT)
				{
					this.lblExternalTape.Text = GlobalDefinition.EXTERNAL_TAPE + " ("+ screen.ctrllblExtTape.UiData.intData.ToString() +") ";
				}

				if(screen.ctrllblLANInfrastructure.UiData.format == EnumDataFormat.DF_INT)
				{
					this.lblInfrastructureLAN.Text = GlobalDefinition.INFRASTRUCTURE_LAN + " ("+ screen.ctrllblLANInfrastructure.UiData.intData.ToString() +") ";
				}

				if(screen.ctrllstProjectInfoList.UiData.format == EnumDataFormat.DF_PROJECTINFO)
				{
					// The list is cleared first so repeated loads do not duplicate rows; rows are
					// added in projectInfoList order.
					this.lstViewDesigns.Items.Clear();
					foreach (ProjectInfo projInfo in screen.ctrllstProjectInfoList.UiData.projectInfoList)
					{
						// This sets the screen's own object, so the empty name persists in the
						// screen data as well as in the row.
						if (projInfo.DesignName == null)
							projInfo.DesignName = string.Empty;
						// The first cell is left empty because the first column is the "Select"
						// checkbox column. The other five cells line up with the Design,
						// Relevance, Creation, Modified and Solutions headers.
						string[] projInfoString = new string[] {"",
																   projInfo.DesignName.ToString(),
																   projInfo.Relevance.ToString(),
																   projInfo.CreationDate.ToString("d"),
																   projInfo.ModifiedDate.ToString("d"),
																   projInfo.Solutions.ToString()};
						this.lstViewDesigns.Items.Add(new ListViewItem(projInfoString,0)); 
					}
					SetControlsState(this.lstViewDesigns,this.btnCopy,btnDelete,this.btnDelete);
					// SetControlsState leaves Copy as it is; as on the server and volume forms,
					// Copy is on when there is a design to copy.
					this.btnCopy.Enabled = (this.lstViewDesigns.Items.Count > 0);
					// With 0 or 1 rows Delete stays disabled, so one design always remains. This
					// matches Delete_Click, which refuses to delete every design.
					if(this.lstViewDesigns.Items.Count <= 1 )
					{
						this.btnDelete.Enabled=false;
					}

				}
					
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
		/// <summary>
		/// Rebuilds projectInfoList from the list rows in display order. Cells 1 to 5 are read back
		/// as name, relevance text, two dates and an integer solution count. New objects are
		/// created, so IsSelected is not carried over from earlier entries.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				ProjectScreen screen = (ProjectScreen) Helper.uiScreen;

				if (screen == null)
				{
					MessageBox.Show("Project Screen not available");
					return;
				}
				if(screen.ctrllstProjectInfoList.UiData.format == EnumDataFormat.DF_PROJECTINFO)
				{
					// The list is cleared before parsing. If a cell fails to convert, the message
					// is shown and projectInfoList keeps only the rows added before that cell.
					screen.ctrllstProjectInfoList.UiData.projectInfoList.Clear();
					for(int i=0; i < this.lstViewDesigns.Items.Count ;i++)
					{
						ProjectInfo projInfo = new ProjectInfo();
						projInfo.DesignName = this.lstViewDesigns.Items[i].SubItems[1].Text.ToString();
						projInfo.Relevance = (this.lstViewDesigns.Items[i].SubItems[2].Text.ToString());
						projInfo.CreationDate = Convert.ToDateTime(this.lstViewDesigns.Items[i].SubItems[3].Text);
						projInfo.ModifiedDate =  Convert.ToDateTime(this.lstViewDesigns.Items[i].SubItems[4].Text);
						projInfo.Solutions =  Convert.ToInt32(this.lstViewDesigns.Items[i].SubItems[5].Text);
						screen.ctrllstProjectInfoList.UiData.projectInfoList.Add(projInfo);
					}
				}				
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
		private void New_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();
				LannoriaForm lannoriaForm = ((LannoriaForm)this.MdiParent);
				lannoriaForm.Params.CurrentScreen = EnumScreens.ProjectScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_NEW;

				ProjectScreen screen=(ProjectScreen)Helper.uiScreen;

				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE2);
					return;
				}

				// New sends an empty parent node id and the project's hidden node id, like Next,
				// but with OPR_NEW.
				string targetid = string.Empty;
				string nodeid = screen.ctrlhidNodeID.UiData.stringData;

				lannoriaForm.Params.ParentNodeid = targetid;
				lannoriaForm.Params.NodeID = nodeid;
				lannoriaForm.CallUILogic();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
		private void Edit_Click(object sender, System.EventArgs e)
		{
			// The Edit button and the Edit menu item are both disabled in the designer, so this
			// message is only reachable if they are enabled elsewhere.
			MessageBox.Show("This feature is not yet supported !!");
		}

		private void Copy_Click(object sender, System.EventArgs e)
		{
			try
			{
				ProjectScreen projScreen=(ProjectScreen)Helper.uiScreen;

				if(projScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE2);
					return;
				}

				// Copy requires exactly one checked design. Zero shows ERR_MESSAGE1; two or more
				// show the copy-specific error.
				int checkCounter = this.lstViewDesigns.CheckedIndices.Count;

				if(checkCounter <= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				if(checkCounter > 1)
				{
					MessageBox.Show(GlobalDefinition.ERR_PROJ_MNG_SCREEN_COPY);
					return;
				}
				int index = this.lstViewDesigns.CheckedIndices[0];
				// The logic layer learns which design to copy from this flag; index is valid only
				// because the rows mirror projectInfoList.
				projScreen.ctrllstProjectInfoList.UiData.projectInfoList[index].IsSelected = true;
				LannoriaForm lannoriaForm = ((LannoriaForm)this.MdiParent);
				lannoriaForm.Params.CurrentScreen = EnumScreens.ProjectScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_COPY;

				string targetid = string.Empty;
				string nodeid = projScreen.ctrlhidNodeID.UiData.stringData;

				lannoriaForm.Params.ParentNodeid = targetid;
				lannoriaForm.Params.NodeID = nodeid;
				lannoriaForm.CallUILogic();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
		private void Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				ProjectScreen projScreen=(ProjectScreen)Helper.uiScreen;

				if(projScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE2);
					return;
				}

				// Delete accepts any number of checked designs except none or all. For example,
				// with 3 rows, checking all 3 is refused, while checking 2 flags those two
				// entries.
				int checkCounter=this.lstViewDesigns.CheckedIndices.Count;

				if(checkCounter <= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				if(checkCounter == this.lstViewDesigns.Items.Count)
				{
					MessageBox.Show(GlobalDefinition.ERR_PROJECT_SCREEN_DELETE);
					return;

				}

				// CheckedIndices lists the checked rows in ascending order, and each one sets
				// IsSelected on the matching projectInfoList entry.
				for(int i=0; i < checkCounter ;i ++)
				{
					int index = this.lstViewDesigns.CheckedIndices[i];
					projScreen.ctrllstProjectInfoList.UiData.projectInfoList[index].IsSelected = true;
				}

				LannoriaForm lannoriaForm = ((LannoriaForm)this.MdiParent);
				lannoriaForm.Params.CurrentScreen = EnumScreens.ProjectScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_DELETE;

				string targetid = string.Empty;
				string nodeid = projScreen.ctrlhidNodeID.UiData.stringData;

				lannoriaForm.Params.ParentNodeid = targetid;
				lannoriaForm.Params.NodeID = nodeid;
				lannoriaForm.CallUILogic();

			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LannoriaForm lannoriaForm = ((LannoriaForm)this.MdiParent);
			// Saving goes straight to the parent form and does not update projectInfoList from the
			// list view first.
			lannoriaForm.SaveProject(0);
		}

		private void ProjectForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 on this form opens the Project_Summary topic in the application's help file.
			Help.ShowHelp(this,GlobalDefinition.HELP_FILE, HelpNavigator.Topic,"Project_Summary.htm");
		}

		/// <summary>
		/// Routes context menu clicks to the button handlers; only New and Delete are dispatched,
		/// since Copy is disabled and Edit has no Click handler.
		/// </summary>
		private void PopupMenuItemHandler(object sender, System.EventArgs e)
		{
			try
			{
				if(sender == MenuItemNew)
				{
					New_Click(sender,e);
				}
				else if(sender == MenuItemDelete)
				{
					Delete_Click(sender,e);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

	}
}
