/*
 * Shows a backup-schedule assignment screen whose data lives in the AssignScheduleScreen object
 * held in Helper.uiScreen. LoadControlState and LoadControlData copy that object's control states,
 * dropdown items and job list into the combo boxes and list view, and UpdateProject copies the
 * form's selections and rows back into it. Each button handler works the same way: it writes what
 * the screen needs, sets CurrentScreen, Operation, ParentNodeid and NodeID on the MDI parent
 * LannoriaForm's Params, then calls CallUILogic. The screen object must be current before
 * CallUILogic runs, so write-back always comes first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace WinForm
{
	/// <summary>
	/// Summary description for BackupScheduleAssignment.
	/// </summary>
	public class BackupScheduleAssignmentForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Label lblBackup;
		private System.Windows.Forms.Label lblVolumes;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.ColumnHeader ColSize;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColType;
		private System.Windows.Forms.ColumnHeader ColLocation;
		private System.Windows.Forms.ColumnHeader ColJob;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Label lblJobList;
		private System.Windows.Forms.ComboBox cmbBackup;
		private System.Windows.Forms.ComboBox cmbVolumes;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label Title; 
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label lblSelectDescription;
		/// <summary>
		/// Rows are kept in the same order as ctrllstJobAssignInfoList's jobAssignInfoList, so a
		/// row index is also an index into that list; delete marking depends on this.
		/// </summary>
		private System.Windows.Forms.ListView lstViewBackupSchedule;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		public BackupScheduleAssignmentForm()
		{     
			// Layout is suspended while the designer code adds and places controls, then resumed
			// once, so the form lays itself out a single time instead of after each control.
			SuspendLayout();
			// Required for Windows Form Designer support
			InitializeComponent();
			ResumeLayout();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose (disposing true), not from
			// the finalizer path; the base form is disposed in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WinForm.BackupScheduleAssignmentForm));
			this.lblBackup = new System.Windows.Forms.Label();
			this.lblVolumes = new System.Windows.Forms.Label();
			this.cmbBackup = new System.Windows.Forms.ComboBox();
			this.cmbVolumes = new System.Windows.Forms.ComboBox();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.lstViewBackupSchedule = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColSize = new System.Windows.Forms.ColumnHeader();
			this.ColLocation = new System.Windows.Forms.ColumnHeader();
			this.ColJob = new System.Windows.Forms.ColumnHeader();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnSelect = new System.Windows.Forms.Button();
			this.lblJobList = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.Title = new System.Windows.Forms.Label();
			this.lblSelectDescription = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblBackup
			// 
			this.lblBackup.Anchor = 0;
			this.lblBackup.Location = new System.Drawing.Point(16, 98);
			this.lblBackup.Name = "lblBackup";
			this.lblBackup.Size = new System.Drawing.Size(216, 21);
			this.lblBackup.TabIndex = 0;
			this.lblBackup.Text = "Backup Jobs";
			this.lblBackup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVolumes
			// 
			this.lblVolumes.Anchor = 0;
			this.lblVolumes.Location = new System.Drawing.Point(280, 98);
			this.lblVolumes.Name = "lblVolumes";
			this.lblVolumes.Size = new System.Drawing.Size(216, 21);
			this.lblVolumes.TabIndex = 8;
			this.lblVolumes.Text = "Volumes";
			this.lblVolumes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbBackup
			// 
			this.cmbBackup.Anchor = 0;
			this.cmbBackup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBackup.Location = new System.Drawing.Point(16, 132);
			this.cmbBackup.Name = "cmbBackup";
			this.cmbBackup.Size = new System.Drawing.Size(216, 21);
			this.cmbBackup.TabIndex = 1;
			// 
			// cmbVolumes
			// 
			this.cmbVolumes.Anchor = 0;
			this.cmbVolumes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbVolumes.Location = new System.Drawing.Point(280, 132);
			this.cmbVolumes.Name = "cmbVolumes";
			this.cmbVolumes.Size = new System.Drawing.Size(216, 21);
			this.cmbVolumes.TabIndex = 2;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnBack);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 6;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = 0;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(336, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "<< Back";
			this.btnBack.Click += new System.EventHandler(this.Back_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = 0;
			this.btnNext.BackColor = System.Drawing.SystemColors.Control;
			this.btnNext.Location = new System.Drawing.Point(419, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// lstViewBackupSchedule
			// 
			this.lstViewBackupSchedule.Anchor = 0;
			this.lstViewBackupSchedule.CheckBoxes = true;
			this.lstViewBackupSchedule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.ColSelect,
																									 this.ColType,
																									 this.ColName,
																									 this.ColSize,
																									 this.ColLocation,
																									 this.ColJob});
			this.lstViewBackupSchedule.FullRowSelect = true;
			this.lstViewBackupSchedule.Location = new System.Drawing.Point(0, 186);
			this.lstViewBackupSchedule.MultiSelect = false;
			this.lstViewBackupSchedule.Name = "lstViewBackupSchedule";
			this.lstViewBackupSchedule.Size = new System.Drawing.Size(592, 222);
			this.lstViewBackupSchedule.TabIndex = 4;
			this.lstViewBackupSchedule.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			// 
			// ColType
			// 
			this.ColType.Text = "Type";
			this.ColType.Width = 100;
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 100;
			// 
			// ColSize
			// 
			this.ColSize.Text = "Size";
			// 
			// ColLocation
			// 
			this.ColLocation.Text = "Location";
			this.ColLocation.Width = 100;
			// 
			// ColJob
			// 
			this.ColJob.Text = "Job";
			this.ColJob.Width = 150;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = 0;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(512, 410);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnSelect
			// 
			this.btnSelect.Anchor = 0;
			this.btnSelect.BackColor = System.Drawing.SystemColors.Control;
			this.btnSelect.Location = new System.Drawing.Point(504, 130);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(75, 24);
			this.btnSelect.TabIndex = 3;
			this.btnSelect.Text = "Select";
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
			// 
			// lblJobList
			// 
			this.lblJobList.Anchor = 0;
			this.lblJobList.Location = new System.Drawing.Point(16, 162);
			this.lblJobList.Name = "lblJobList";
			this.lblJobList.Size = new System.Drawing.Size(160, 21);
			this.lblJobList.TabIndex = 9;
			this.lblJobList.Text = "Job List";
			this.lblJobList.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = 0;
			this.lblInfo.Location = new System.Drawing.Point(16, 66);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(528, 16);
			this.lblInfo.TabIndex = 10;
			this.lblInfo.Text = "Assign backup schedule jobs to specific volumes. Each volume can have more than o" +
				"ne job assigned.";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Title
			// 
			this.Title.Anchor = 0;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 11;
			this.Title.Text = "Backup Schedule Assignment";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSelectDescription
			// 
			this.lblSelectDescription.Anchor = 0;
			this.lblSelectDescription.Location = new System.Drawing.Point(0, 418);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(504, 23);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select check box to delete backup jobs";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BackupScheduleAssignmentForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblSelectDescription);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.lblJobList);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.lstViewBackupSchedule);
			this.Controls.Add(this.cmbVolumes);
			this.Controls.Add(this.cmbBackup);
			this.Controls.Add(this.lblVolumes);
			this.Controls.Add(this.lblBackup);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupScheduleAssignmentForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.BackupScheduleAssignmentForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BackupScheduleAssignmentForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{	
				// UpdateProject runs first so the screen object holds the current combo selections
				// and job rows before the back operation reads them.
				UpdateProject();
				LannoriaForm lannoriaForm = (LannoriaForm) this.MdiParent;
				lannoriaForm.Params.CurrentScreen  = Lannoria.UILogic.EnumScreens.AssignScheduleScreen;
				lannoriaForm.Params.Operation      = Lannoria.UILogic.EnumOperations.OPR_BACK;
			
				AssignScheduleScreen backupScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;

				// UpdateProject has already shown this same message if the screen is null, so in
				// that case the user sees it twice before the handler returns without calling
				// CallUILogic.
				if(backupScheduleScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE16);
					return ;
				}

				string strBackupgroup ;
				string strParentNodeid;
				strBackupgroup 		= string.Empty;
				strParentNodeid = string.Empty;				
				// Both node identifiers are sent as empty strings; only CurrentScreen and
				// Operation tell CallUILogic what to do here.
				lannoriaForm.Params.ParentNodeid = strParentNodeid;
				lannoriaForm.Params.NodeID = strBackupgroup;
				lannoriaForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{ 
				// Same order as Back_Click: write the form's state into the screen object, then
				// set Params, then call CallUILogic with OPR_NEXT.
				UpdateProject();
				LannoriaForm lannoriaForm = (LannoriaForm) this.MdiParent;
				lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.AssignScheduleScreen;
				lannoriaForm.Params.Operation	= Lannoria.UILogic.EnumOperations.OPR_NEXT;
				
				AssignScheduleScreen assignScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;

				if(assignScheduleScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE16);
					return ;
				}

				// Every string handed to Params here is empty, so ParentNodeid and NodeID are both
				// cleared before the call.
				string strClonedObjectSelectedVolumes;
				string strObjectSelectedVolumes;
				string strParentNodeid;
				strClonedObjectSelectedVolumes = string.Empty;
				strObjectSelectedVolumes = string.Empty;
				strParentNodeid = string.Empty;				
				lannoriaForm.Params.ParentNodeid = strParentNodeid;
				lannoriaForm.Params.NodeID = strObjectSelectedVolumes;
				lannoriaForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Follows the same write-back, Params, CallUILogic sequence as Next_Click, but sends
		/// OPR_SUBMIT.
		/// </summary>
		private void Submit_Click(object sender, System.EventArgs e)
		{
			try
			{ 
				UpdateProject();
				LannoriaForm lannoriaForm = (LannoriaForm) this.MdiParent;
				lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.AssignScheduleScreen;
				lannoriaForm.Params.Operation	= Lannoria.UILogic.EnumOperations.OPR_SUBMIT;
				
				AssignScheduleScreen assignScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;

				if(assignScheduleScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE16);
					return ;
				}

				string strClonedObjectSelectedVolumes;
				string strObjectSelectedVolumes;
				string strParentNodeid;
				strClonedObjectSelectedVolumes = string.Empty;
				strObjectSelectedVolumes = string.Empty;
				strParentNodeid = string.Empty;				
				lannoriaForm.Params.ParentNodeid = strParentNodeid;
				lannoriaForm.Params.NodeID = strObjectSelectedVolumes;
				lannoriaForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}	

		/// <summary>
		/// Sends only the two combo selections to the screen object, not the job list, and asks the
		/// UI logic for OPR_SELECT. There is no try/catch, so an exception here is not turned into
		/// a message box by this method.
		/// </summary>
		private void btnSelect_Click(object sender, EventArgs e)
		{
			AssignScheduleScreen assignScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;

			if(assignScheduleScreen == null)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE16);
				return ;
			}

			// With nothing chosen the ComboBox reports SelectedIndex -1, and that value is copied
			// as is.
			assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.SelectedIndex =  cmbBackup.SelectedIndex;
			// Unlike UpdateProject, a null selection leaves the screen's previous SelectedItem
			// unchanged instead of setting it to an empty string.
			if (cmbBackup.SelectedItem != null)
			{
				assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.SelectedItem =  cmbBackup.SelectedItem.ToString();
			}

			assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.SelectedIndex =  cmbVolumes.SelectedIndex;
			if (cmbVolumes.SelectedItem != null)
			{
				assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.SelectedItem =  cmbVolumes.SelectedItem.ToString();
			}

			LannoriaForm lannoriaForm = (LannoriaForm) this.MdiParent;
			lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.AssignScheduleScreen;
			lannoriaForm.Params.Operation	= Lannoria.UILogic.EnumOperations.OPR_SELECT;

			string objectSelectedLstiSCSITargetsound ;
			string parentNodeid;
			objectSelectedLstiSCSITargetsound = string.Empty;
			parentNodeid = string.Empty;
			lannoriaForm.Params.ParentNodeid = parentNodeid;
			lannoriaForm.Params.NodeID = objectSelectedLstiSCSITargetsound;
			lannoriaForm.CallUILogic();
		}

		/// <summary>
		/// Marks the checked rows in the screen's job list and asks the UI logic to delete them. It
		/// does not call UpdateProject: that method clears jobAssignInfoList and rebuilds it from
		/// new JobAssignInfo objects, so running it after the marking would drop the IsSelected
		/// flags set here.
		/// </summary>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			try
			{
								
				AssignScheduleScreen backupScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;

				if(backupScheduleScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return ;
				}

				int iChecked = 0;
				int	loop = 0;
				int nSelected=0;

				iChecked = lstViewBackupSchedule.CheckedIndices.Count;
				// With no boxes ticked the user gets ERR_MESSAGE1 and no delete request is sent.
				if (iChecked <= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}

				// CheckedIndices holds row positions, for example {0, 2} when the first and third
				// rows are ticked, so entries 0 and 2 of jobAssignInfoList get IsSelected = true.
				// This only holds while the rows match the list order that LoadControlData
				// created.
				for (loop = 0; loop < iChecked; loop++)
				{   
					nSelected = lstViewBackupSchedule.CheckedIndices[loop];
					backupScheduleScreen.ctrllstJobAssignInfoList.UiData.jobAssignInfoList[nSelected].IsSelected = true;                                  
				}			
 
				LannoriaForm lannoriaForm = (LannoriaForm) this.MdiParent;
				lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.AssignScheduleScreen;
				lannoriaForm.Params.Operation	= Lannoria.UILogic.EnumOperations.OPR_DELETE;
				string strParentNodeid;		
				string strNodeID ;
				strParentNodeid = string.Empty;		
				strNodeID = string.Empty;
				lannoriaForm.Params.ParentNodeid = strParentNodeid;
				lannoriaForm.Params.NodeID = strNodeID;
				lannoriaForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}

		}

		/// <summary>
		/// Opens the form maximized inside the MDI parent and keeps the maximize and minimize boxes
		/// off.
		/// </summary>
		private void BackupScheduleAssignmentForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				SuspendLayout();            
				LannoriaForm lannoriaForm = (LannoriaForm) this.MdiParent;
				this.WindowState = FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}		
		}
		#region Method Override
		/// <summary>
		/// Turns each screen control's uiState into Enabled or Visible on the matching WinForms
		/// control. ENABLED and DISABLED change only Enabled, and HIDDEN changes only Visible. A
		/// control hidden by an earlier call therefore stays hidden when a later state is ENABLED,
		/// and any other state value leaves the control as it is.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				AssignScheduleScreen assignScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;
				if(assignScheduleScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE16);
					return;
				}
				switch (assignScheduleScreen.ctrlddlBackupJobs.uiState.state)
				{
					case Lannoria.UILogic.Screens.Control.EnumState.ENABLED :
					{
						cmbBackup.Enabled = true;
						break;
					}

					case Lannoria.UILogic.Screens.Control.EnumState.DISABLED :
					{
						cmbBackup.Enabled = false;
						break;
					}

					case Lannoria.UILogic.Screens.Control.EnumState.HIDDEN :
					{
						cmbBackup.Visible = false;
						break;
					}

					default:
						break;
				}

				switch (assignScheduleScreen.ctrlddlVolumes.uiState.state)
				{
					case Lannoria.UILogic.Screens.Control.EnumState.ENABLED :
					{
						cmbVolumes.Enabled = true;
						break;
					}

					case Lannoria.UILogic.Screens.Control.EnumState.DISABLED :
					{
						cmbVolumes.Enabled = false;
						break;
					}

					case Lannoria.UILogic.Screens.Control.EnumState.HIDDEN :
					{
						cmbVolumes.Visible = false;
						break;
					}

					default:
						break;
				}

				switch (assignScheduleScreen.ctrllstJobAssignInfoList.uiState.state)
				{
					case Lannoria.UILogic.Screens.Control.EnumState.ENABLED :
					{
						lstViewBackupSchedule.Enabled = true;
						break;
					}

					case Lannoria.UILogic.Screens.Control.EnumState.DISABLED :
					{
						lstViewBackupSchedule.Enabled = false;
						break;
					}

					case Lannoria.UILogic.Screens.Control.EnumState.HIDDEN :
					{
						lstViewBackupSchedule.Visible = false;
						break;
					}

					default:
						break;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Refills the title, both combo boxes and the job list from the screen object. Each block
		/// runs only when its UiData format matches the expected kind, so a control whose format
		/// differs keeps its previous contents.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				AssignScheduleScreen assignScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;
				if(assignScheduleScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE16);
					return;
				}
				Title.Text = assignScheduleScreen.ctrltxtScreenTitle.UiData.stringData;

				if(assignScheduleScreen.ctrlddlBackupJobs.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbBackup.Items.Clear();
					int nItems =  assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.Items.Count;
					// btnSelect is set by both dropdown blocks, and the volumes block runs second,
					// so the volume count decides when both run. With 3 jobs and 0 volumes the
					// button ends disabled; with 0 jobs and 2 volumes it ends enabled.
					if(nItems ==0)
					{
						btnSelect.Enabled = false;
					}
					else
					{
						btnSelect.Enabled = true;
					}
					for (int nCount = 0; nCount < nItems; nCount++)
						cmbBackup.Items.Add(assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.Items[nCount]);

					// The screen's stored SelectedIndex is applied only when items exist; an empty
					// list gets GlobalDefinition.DEFAULT_INDEX instead.
					if (cmbBackup.Items.Count > 0)
						cmbBackup.SelectedIndex = assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.SelectedIndex;
					else
						cmbBackup.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
				}

				if(assignScheduleScreen.ctrlddlVolumes.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{					
					cmbVolumes.Items.Clear();
					int nItems =  assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.Items.Count;
					if(nItems ==0)
					{
						btnSelect.Enabled = false;
					}
					else
					{
						btnSelect.Enabled = true;
					}
					for (int nCount = 0; nCount < nItems; nCount++)
						cmbVolumes.Items.Add(assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.Items[nCount]);

					if (cmbVolumes.Items.Count > 0)
						cmbVolumes.SelectedIndex = assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.SelectedIndex;
					else
						cmbVolumes.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
				}

				if(assignScheduleScreen.ctrllstJobAssignInfoList.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_SCHEDULEINFO)
				{
					lstViewBackupSchedule.Items.Clear();
					foreach (JobAssignInfo info in assignScheduleScreen.ctrllstJobAssignInfoList.UiData.jobAssignInfoList)
					{
						// The first string fills the Select column, which only carries the row's
						// checkbox. The other five follow the column order Type, Name, Size,
						// Location and Job, which UpdateProject reads back as subitems 1 to 5.
						string[] items = {"", info.Type.ToString(), info.VolumeName.ToString(), info.VolumeSize.ToString(), info.Location.ToString(), info.JobName.ToString()};			
						// The 0 passed to ListViewItem is the image index for the row.
						lstViewBackupSchedule.Items.Add(new ListViewItem(items, 0));
					}
				}
				SetControlsState(lstViewBackupSchedule, null, btnDelete, btnNext);
				// A non-empty error text from the screen is copied into strErrorMessage, and an
				// empty one clears it, so an error from an earlier load does not carry over.
				if(assignScheduleScreen.ctrlstrErrorMessage.UiData.stringData != string.Empty)
				{
					strErrorMessage = assignScheduleScreen.ctrlstrErrorMessage.UiData.stringData;
				}
				else
				{
					strErrorMessage = string.Empty;
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}	



		/// <summary>
		/// Copies the form back into the screen object. Combo selections are written as index and
		/// text, with an empty string when nothing is selected. The job list is rebuilt row by row
		/// from the list view, so any row removed or added in the view is reflected in the screen's
		/// list.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				AssignScheduleScreen assignScheduleScreen = (AssignScheduleScreen)Helper.uiScreen;
				if(assignScheduleScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE16);
					return;
				}

				if(assignScheduleScreen.ctrlddlBackupJobs.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
					assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.SelectedIndex =  cmbBackup.SelectedIndex;
					if (cmbBackup.SelectedItem != null)
					{
						assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.SelectedItem =  cmbBackup.SelectedItem.ToString();
					}
					else
					{
						assignScheduleScreen.ctrlddlBackupJobs.UiData.drpdwnLstData.SelectedItem =  string.Empty;
					}

				}

				if(assignScheduleScreen.ctrlddlVolumes.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
					assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.SelectedIndex =  cmbVolumes.SelectedIndex;
					if (cmbVolumes.SelectedItem != null)
					{
						assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.SelectedItem =  cmbVolumes.SelectedItem.ToString();
					}
					else
					{
						assignScheduleScreen.ctrlddlVolumes.UiData.drpdwnLstData.SelectedItem =  string.Empty;
					}
				}
				
				if(assignScheduleScreen.ctrllstJobAssignInfoList.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_SCHEDULEINFO)
				{
					// The list is cleared and refilled rather than updated in place, so the screen
					// ends up with new JobAssignInfo objects in the view's row order, and only the
					// five text fields are set on them.
					assignScheduleScreen.ctrllstJobAssignInfoList.UiData.jobAssignInfoList.Clear();
					for(int nLoop = 0 ; nLoop < lstViewBackupSchedule.Items.Count; nLoop++)
					{
						JobAssignInfo jobAssignInfo = new JobAssignInfo();
						// Subitem 0 is skipped because it is the empty Select column. Indexes 1 to
						// 5 must stay aligned with the string array built in LoadControlData.
						jobAssignInfo.Type = lstViewBackupSchedule.Items[nLoop].SubItems[1].Text.ToString();
						jobAssignInfo.VolumeName = lstViewBackupSchedule.Items[nLoop].SubItems[2].Text.ToString();
						jobAssignInfo.VolumeSize = lstViewBackupSchedule.Items[nLoop].SubItems[3].Text.ToString();
						jobAssignInfo.Location= lstViewBackupSchedule.Items[nLoop].SubItems[4].Text.ToString();
						jobAssignInfo.JobName = lstViewBackupSchedule.Items[nLoop].SubItems[5].Text.ToString();
						assignScheduleScreen.ctrllstJobAssignInfoList.UiData.jobAssignInfoList.Add(jobAssignInfo);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}


		#endregion

		#region "Using F1 KEY TO DISPLAY HELP CONTENT"
		/// <summary>
		/// Pressing F1 on the form opens the Assign_Backup_Schedule.htm topic from the help file
		/// named by GlobalDefinition.HELP_FILE.
		/// </summary>
		private void BackupScheduleAssignmentForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic,"Assign_Backup_Schedule.htm");
		}
		#endregion
	}
}
