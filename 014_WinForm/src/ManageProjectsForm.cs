/*
 * Lists saved projects as checkable rows and turns the New, Open and Delete buttons into requests
 * on the MDI parent. Each handler and each load method gets the current screen from
 * Helper.uiScreen as a ManageProjectScreen, and stops with ERR_MESSAGE34 when there is none. A
 * button handler fills the parent's Params with a screen, an operation and node ids, then calls
 * CallUILogic. Open and Delete find a project by a checked row's index in projectSummaryInfoList,
 * so the rows must be built in list order, as LoadControlData does. Every exception is caught and
 * shown in a message box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;

namespace WinForm
{
	/// <summary>
	/// The list of saved projects, from which a project is opened, a new one started or checked
	/// ones deleted.
	/// </summary>
	public class ManageProjectsForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Label Title;
		/// <summary>
		/// Checked rows, not the selected row, decide which projects Open and Delete act on.
		/// MultiSelect is off, but several rows can still be checked.
		/// </summary>
		private System.Windows.Forms.ListView lstViewProjects;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColDescription;
		private System.Windows.Forms.ColumnHeader ColCreation;
		private System.Windows.Forms.ColumnHeader ColModified;
		private System.Windows.Forms.ColumnHeader ColDesigns;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ManageProjectsForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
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
			this.Title = new System.Windows.Forms.Label();
			this.lstViewProjects = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColDescription = new System.Windows.Forms.ColumnHeader();
			this.ColCreation = new System.Windows.Forms.ColumnHeader();
			this.ColModified = new System.Windows.Forms.ColumnHeader();
			this.ColDesigns = new System.Windows.Forms.ColumnHeader();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 2;
			this.Title.Text = "Manage projects";
			// 
			// lstViewProjects
			// 
			this.lstViewProjects.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewProjects.CheckBoxes = true;
			this.lstViewProjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.ColSelect,
			this.ColName,
			this.ColDescription,
			this.ColCreation,
			this.ColModified,
			this.ColDesigns});
			this.lstViewProjects.FullRowSelect = true;
			this.lstViewProjects.Location = new System.Drawing.Point(8, 56);
			this.lstViewProjects.MultiSelect = false;
			this.lstViewProjects.Name = "lstViewProjects";
			this.lstViewProjects.Size = new System.Drawing.Size(576, 352);
			this.lstViewProjects.TabIndex = 0;
			this.lstViewProjects.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			this.ColSelect.Width = 45;
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 120;
			// 
			// ColDescription
			// 
			this.ColDescription.Text = "Description";
			this.ColDescription.Width = 160;
			// 
			// ColCreation
			// 
			this.ColCreation.Text = "Created";
			this.ColCreation.Width = 90;
			// 
			// ColModified
			// 
			this.ColModified.Text = "Modified";
			this.ColModified.Width = 90;
			// 
			// ColDesigns
			// 
			this.ColDesigns.Text = "Designs";
			this.ColDesigns.Width = 55;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnNew);
			this.ButtonPanel.Controls.Add(this.btnEdit);
			this.ButtonPanel.Controls.Add(this.btnDelete);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 1;
			// 
			// btnNew
			// 
			this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnNew.Location = new System.Drawing.Point(257, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 24);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "&New";
			this.btnNew.Click += new System.EventHandler(this.New_Click);
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnEdit.Location = new System.Drawing.Point(338, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 24);
			this.btnEdit.TabIndex = 1;
			this.btnEdit.Text = "&Open";
			this.btnEdit.Click += new System.EventHandler(this.Edit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(419, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "&Delete";
			this.btnDelete.Click += new System.EventHandler(this.Delete_Click);
			// 
			// ManageProjectsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lstViewProjects);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ManageProjectsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.LannoriaBaseForm_Load);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Starts a new project on the project screen.
		/// </summary>
		private void New_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If the current screen is of another type, this cast throws and the catch below
				// shows the error. A null screen passes the cast and is stopped by the check that
				// follows.
				ManageProjectScreen uiObj = (ManageProjectScreen)Helper.uiScreen;
				if(uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE34);
					return;
				}
				// MdiParent is cast to LannoriaForm. A form shown without an MDI parent gets null
				// here, so the next line throws into the catch.
				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
				// All four Params are written before CallUILogic, so that call sees this screen
				// and operation with empty node ids rather than ids left from an earlier request.
				MyMDI.Params.CurrentScreen = EnumScreens.ManageProjectScreen;
				MyMDI.Params.Operation     = EnumOperations.OPR_NEW;
				MyMDI.Params.ParentNodeid  = string.Empty;
				MyMDI.Params.NodeID        = string.Empty;
				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Opens the one checked project on the project screen.
		/// </summary>
		private void Edit_Click(object sender, System.EventArgs e)
		{
			try
			{
				ManageProjectScreen uiObj = (ManageProjectScreen)Helper.uiScreen;
				if(uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE34);
					return;
				}
				// Holds the number of checked rows, not an index. 0 gives EDIT_ERR_MESSAGE, 2 or
				// more give ERR_PROJ_MNG_SCREEN_EDIT, and only exactly 1 goes on.
				int itemIndex = lstViewProjects.CheckedIndices.Count;
				if (itemIndex <= 0)
				{
					MessageBox.Show(GlobalDefinition.EDIT_ERR_MESSAGE);
					return;
				}
				if (itemIndex > 1)
				{
					MessageBox.Show(GlobalDefinition.ERR_PROJ_MNG_SCREEN_EDIT);
					return;
				}
				int selectedIndex = lstViewProjects.CheckedIndices[0];
				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
				MyMDI.Params.CurrentScreen = EnumScreens.ProjectScreen;
				MyMDI.Params.Operation     = EnumOperations.OPR_CLICKED;
				MyMDI.Params.ParentNodeid  = string.Empty;
				// The checked row's index picks the entry in projectSummaryInfoList. With row 2
				// checked, entry 2's NodeId is sent with OPR_CLICKED for ProjectScreen.
				MyMDI.Params.NodeID        = ((BaseInfo)uiObj.ctrllstProjectSummaryInfo.UiData.projectSummaryInfoList[selectedIndex]).NodeId;
				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Deletes the checked projects. Also called by the main form's Delete button.
		/// </summary>
		public void Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				ManageProjectScreen uiObj = (ManageProjectScreen)Helper.uiScreen;
				if(uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE34);
					return;
				}
				int itemIndex = lstViewProjects.CheckedIndices.Count;
				if (itemIndex <= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				// Each checked row flags its entry. With rows 0 and 3 checked, entries 0 and 3 get
				// IsSelected set, and one OPR_DELETE request then follows for all of them.
				for(int i=0;i <itemIndex;i++)
				{
					int selectedIndex = lstViewProjects.CheckedIndices[i];
					((BaseInfo)uiObj.ctrllstProjectSummaryInfo.UiData.projectSummaryInfoList[selectedIndex]).IsSelected = true;
				}
				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
				MyMDI.Params.CurrentScreen = EnumScreens.ManageProjectScreen;
				MyMDI.Params.Operation     = EnumOperations.OPR_DELETE;
				MyMDI.Params.ParentNodeid  = string.Empty;
				MyMDI.Params.NodeID        = string.Empty;
				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		internal override void LoadControlState()
		{
			try
			{
				ManageProjectScreen uiObj = (ManageProjectScreen)Helper.uiScreen;
				if(uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE34);
					return;
				}
				// The list takes the state the screen holds for its project list control. The
				// buttons are not set here; LoadControlData sets them.
				EnableState(lstViewProjects, uiObj.ctrllstProjectSummaryInfo.uiState.state);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		internal override void LoadControlData()
		{
			try
			{
				ManageProjectScreen uiObj = (ManageProjectScreen)Helper.uiScreen;
				if(uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE34);
					return;
				}
				this.Title.Text = uiObj.ctrltxtScreenTitle.UiData.stringData;
				Title = formatTitle(Title);

				// The list is rebuilt only when the control carries project summaries. For any
				// other format, the previous rows stay.
				if(uiObj.ctrllstProjectSummaryInfo.UiData.format == EnumDataFormat.DF_PROJECTSUMMARYINFO)
				{
					// Rows keep the order of the list, so a checked row's index is its entry's index.
					this.lstViewProjects.Items.Clear();
					foreach(ProjectSummaryInfo info in uiObj.ctrllstProjectSummaryInfo.UiData.projectSummaryInfoList)
					{
						// The first cell is left empty because the Select column holds the row's
						// checkbox. Designs is turned into text for its column.
						string[] row = new string[] {"", info.Name, info.Description, info.Creation, info.Modified, info.Designs.ToString()};
						this.lstViewProjects.Items.Add(new ListViewItem(row, 0));
					}
				}
				// Open and Delete are enabled only when the list has rows, so an empty list leaves
				// only New usable. The count also includes rows kept from an earlier load.
				btnEdit.Enabled = btnDelete.Enabled = (lstViewProjects.Items.Count > 0);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
	}
}
