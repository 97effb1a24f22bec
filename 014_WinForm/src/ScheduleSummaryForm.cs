/*
 * Shows the backup schedules of the schedule summary screen in a check-box list and turns button
 * and context-menu actions into requests to the MDI parent form. LoadControlData fills the list
 * from the ScheduleInfo list of Helper.uiScreen, one row per entry, and LoadControlState sets the
 * list's enabled state from the same screen. Each action writes CurrentScreen, Operation and node
 * ids into MainForm.Params and only then calls CallUILogic. Back, Next and New first rebuild the
 * screen's list from the rows shown, while Copy and Delete flag checked entries by row index, so
 * row i must match list entry i.
 */
namespace WinForm
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Resources;

	using Lannoria.UILogic;
	using Lannoria.UILogic.Screens ;
	using Lannoria.UILogic.Screens.Control.UIData.ComplexData ;
	/// <summary>
	/// Summary description for ScheduleSummaryForm.
	/// </summary>
	public class ScheduleSummaryForm : WinForm.LannoriaBaseForm
	{
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColType;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColSize;
		private System.Windows.Forms.ColumnHeader ColLocation;
		private System.Windows.Forms.ColumnHeader ColJob;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.ColumnHeader ColTapeRotation;
		private System.Windows.Forms.ColumnHeader ColDay;
		private System.Windows.Forms.Label lblSelectDescription;
		private System.Windows.Forms.LinkLabel lnkSaveProject;
		/// <summary>
		/// Selection is by check box, not by highlighted row; the checked row indices are used
		/// directly as indices into the screen's scheduleInfoList.
		/// </summary>
		private System.Windows.Forms.ListView lstViewSchedule;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.ContextMenu ScheduleSummaryContextMenu;
		private System.Windows.Forms.MenuItem menuItemEdit;
		private System.Windows.Forms.MenuItem menuItemNew;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNew;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ScheduleSummaryForm()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScheduleSummaryForm));
			this.Title = new System.Windows.Forms.Label();
			this.lstViewSchedule = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColJob = new System.Windows.Forms.ColumnHeader();
			this.ColLocation = new System.Windows.Forms.ColumnHeader();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColSize = new System.Windows.Forms.ColumnHeader();
			this.ColTapeRotation = new System.Windows.Forms.ColumnHeader();
			this.ColDay = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ScheduleSummaryContextMenu = new System.Windows.Forms.ContextMenu();
			this.menuItemNew = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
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
			this.Title.Location = new System.Drawing.Point(0, 24);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 14;
			this.Title.Text = "Schedule Summary";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstViewSchedule
			// 
			this.lstViewSchedule.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewSchedule.CheckBoxes = true;
			this.lstViewSchedule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							   this.ColSelect,
																							   this.ColJob,
																							   this.ColLocation,
																							   this.ColName,
																							   this.ColSize,
																							   this.ColTapeRotation,
																							   this.ColDay,
																							   this.ColType});
			this.lstViewSchedule.ContextMenu = this.ScheduleSummaryContextMenu;
			this.lstViewSchedule.FullRowSelect = true;
			this.lstViewSchedule.Location = new System.Drawing.Point(0, 56);
			this.lstViewSchedule.MultiSelect = false;
			this.lstViewSchedule.Name = "lstViewSchedule";
			this.lstViewSchedule.Size = new System.Drawing.Size(592, 328);
			this.lstViewSchedule.TabIndex = 12;
			this.lstViewSchedule.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			this.ColSelect.Width = 47;
			// 
			// ColJob
			// 
			this.ColJob.Text = "Job";
			this.ColJob.Width = 132;
			// 
			// ColLocation
			// 
			this.ColLocation.Text = "Location";
			this.ColLocation.Width = 80;
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 61;
			// 
			// ColSize
			// 
			this.ColSize.Text = "Size";
			this.ColSize.Width = 51;
			// 
			// ColTapeRotation
			// 
			this.ColTapeRotation.Text = "Tape Rotation";
			this.ColTapeRotation.Width = 94;
			// 
			// ColDay
			// 
			this.ColDay.Text = "Day";
			this.ColDay.Width = 41;
			// 
			// ColType
			// 
			this.ColType.Text = "Type";
			this.ColType.Width = 80;
			// 
			// ScheduleSummaryContextMenu
			// 
			this.ScheduleSummaryContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																									   this.menuItemNew,
																									   this.menuItemCopy,
																									   this.menuItemDelete,
																									   this.menuItemEdit});
			// 
			// menuItemNew
			// 
			this.menuItemNew.Index = 0;
			this.menuItemNew.Text = "&New";
			this.menuItemNew.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 1;
			this.menuItemCopy.Text = "&Copy";
			this.menuItemCopy.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 2;
			this.menuItemDelete.Text = "&Delete";
			this.menuItemDelete.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// menuItemEdit
			// 
			this.menuItemEdit.Index = 3;
			this.menuItemEdit.Text = "&Edit";
			this.menuItemEdit.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnDelete,
																					   this.btnCopy,
																					   this.btnBack,
																					   this.btnNext,
																					   this.btnNew,
																					   this.btnEdit});
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(591, 39);
			this.ButtonPanel.TabIndex = 13;
			// 
			// btnEdit
			// 
			this.btnEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnEdit.Location = new System.Drawing.Point(176, 8);
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.Size = new System.Drawing.Size(75, 24);
			this.btnEdit.TabIndex = 8;
			this.btnEdit.Text = "Edit";
			this.btnEdit.Click += new System.EventHandler(this.Edit_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(337, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 7;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.Delete_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(257, 8);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 24);
			this.btnCopy.TabIndex = 6;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(16, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "<< Back";
			this.btnBack.Click += new System.EventHandler(this.Back_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNext.BackColor = System.Drawing.SystemColors.Control;
			this.btnNext.Location = new System.Drawing.Point(418, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(96, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 24);
			this.btnNew.TabIndex = 9;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.New_Click);
			// 
			// lnkSaveProject
			// 
			this.lnkSaveProject.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkSaveProject.Location = new System.Drawing.Point(0, 424);
			this.lnkSaveProject.Name = "lnkSaveProject";
			this.lnkSaveProject.Size = new System.Drawing.Size(72, 16);
			this.lnkSaveProject.TabIndex = 9;
			this.lnkSaveProject.TabStop = true;
			this.lnkSaveProject.Text = "Save Project";
			this.lnkSaveProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkSaveProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveProject_LinkClicked);
			// 
			// lblSelectDescription
			// 
			this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSelectDescription.Location = new System.Drawing.Point(0, 400);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(568, 24);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select check box to copy or delete backup schedules";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ScheduleSummaryForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(591, 491);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblSelectDescription,
																		  this.Title,
																		  this.lstViewSchedule,
																		  this.ButtonPanel,
																		  this.lnkSaveProject});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScheduleSummaryForm";
			this.Load += new System.EventHandler(this.ScheduleSummaryForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ScheduleSummaryForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Maximizes the child form and hides its maximize and minimize boxes inside one
		/// SuspendLayout/ResumeLayout pair; if MdiParent is not a LannoriaForm the cast throws and
		/// the error is shown in a message box.
		/// </summary>
		private void ScheduleSummaryForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.SuspendLayout();	
				LannoriaForm MainForm =(LannoriaForm) this.MdiParent;	
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox =false;
				this.MinimizeBox = false;
				this.ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		#region IView Members

		/// <summary>
		/// Applies the state held by the screen's schedule list control to lstViewSchedule through
		/// the inherited EnableState helper.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				// get the reference to the screen
				ScheduleSummaryScreen screen=null;

				// check for null
				if(Helper.uiScreen == null)
				{
					MessageBox.Show("Schedule Summary Screen not available");
					return;
				}
				else
				{
					// If uiScreen holds another screen type this cast throws, and the catch below
					// reports it.
					screen =(ScheduleSummaryScreen) Helper.uiScreen;					
					
					this.EnableState(lstViewSchedule,screen.ctrllstScheduleInfoList.uiState.state);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
	
		/// <summary>
		/// Sets the title from the screen, then rebuilds the rows only when the list data has the
		/// schedule-info format; with any other format the rows already shown are kept.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				// get the reference to the screen
				ScheduleSummaryScreen screen=null;

				// check for null
				if(Helper.uiScreen == null)
				{
					MessageBox.Show("Schedule Summary Screen not available");
					return;
				}
				else
				{
					screen =(ScheduleSummaryScreen) Helper.uiScreen;										
					this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData ;
				
					if(screen.ctrllstScheduleInfoList.UiData.format == EnumDataFormat.DF_SCHEDULEINFO )
					{
						// Clearing first keeps one row per list entry, so row indices stay equal
						// to scheduleInfoList indices across reloads.
						this.lstViewSchedule.Items.Clear();
						foreach(ScheduleInfo siObj in screen.ctrllstScheduleInfoList.UiData.scheduleInfoList)
						{
							
							// The order must match the column order: Select, Job, Location, Name,
							// Size, Tape Rotation, Day, Type. The first cell is blank because the
							// Select column holds only the check box.
							string[] scheduleInfoList = new string[]{""
							,siObj.JobName.ToString()
							,siObj.Location.ToString()
							,siObj.VolumeName.ToString()
							,siObj.VolumeSize.ToString()
							,siObj.TapeRotation.ToString()
							,Convert.ToString(siObj.Day)
							,siObj.Type.ToString()};
							
							// The second argument is image index 0; new items start unchecked.
							this.lstViewSchedule.Items.Add(new ListViewItem(scheduleInfoList,0));
						}					
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		#endregion		
		/// <summary>
		/// Routes each context-menu item to the handler its button uses by comparing sender; the
		/// menu item is passed on as sender, and none of those handlers reads it.
		/// </summary>
		private void PopupMenuItemHandler(object sender, System.EventArgs e)
		{
			if(sender == this.menuItemEdit)
			{
				this.Edit_Click(sender,e);
			}
			if(sender == this.menuItemNew)
			{
				this.New_Click(sender,e);
			}
			if(sender == this.menuItemCopy)
			{
				this.Copy_Click(sender,e);
			}
			if(sender == this.menuItemDelete)
			{
				this.Delete_Click(sender,e);
			}
		}		

		/// <summary>
		/// Needs exactly one checked row: with 0 or 2 checked rows EDIT_ERR_MESSAGE is shown and
		/// nothing is sent. Unlike the other actions it sets CurrentScreen to ScheduleScreen and
		/// passes the NodeId of the chosen entry.
		/// </summary>
		private void Edit_Click(object sender, System.EventArgs e)
		{
			try
			{
				// get the reference to the screen
				ScheduleSummaryScreen screen = (ScheduleSummaryScreen) Helper.uiScreen;					
				
				// check for null
				if(screen== null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE23);
					return;
				}
				else
				{
					int selectedItemCount = lstViewSchedule.CheckedItems.Count;
					if(selectedItemCount < 1 || selectedItemCount > 1)
					{
						MessageBox.Show(GlobalDefinition.EDIT_ERR_MESSAGE);
						return;
					}
					LannoriaForm MainForm =(LannoriaForm) this.MdiParent;					
					MainForm.Params.CurrentScreen = EnumScreens.ScheduleScreen;									
					int selectedIndex = lstViewSchedule.CheckedIndices[0];	
					// Works only while row order matches scheduleInfoList order, as
					// LoadControlData builds it.
					MainForm.Params.NodeID = screen.ctrllstScheduleInfoList.UiData.scheduleInfoList[selectedIndex].NodeId;						
					MainForm.Params.Operation = EnumOperations.OPR_CLICKED;
					MainForm.CallUILogic();
				}			
			}		
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}		
		
		/// <summary>
		/// Rebuilds the screen's list from the rows before sending OPR_BACK to the UI logic.
		/// </summary>
		private void Back_Click(object sender,System.EventArgs e)
		{
			try
			{
				this.UpdateProject();
				LannoriaForm MainForm =(LannoriaForm) this.MdiParent;
				MainForm.Params.CurrentScreen = EnumScreens.ScheduleSummaryScreen;							
				MainForm.Params.Operation = EnumOperations.OPR_BACK;
				
				// get the reference to the screen
				ScheduleSummaryScreen screen = (ScheduleSummaryScreen) Helper.uiScreen;					
				
				// check for null
				if(screen== null)
				{
					// When the screen is null the Params written above stay set, but CallUILogic
					// is not called.
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE15);
					return;
				}			
				// Node and parent ids are reset to empty so that no id left in the shared Params,
				// such as one set by Edit, goes with this operation.
				string node_id = string.Empty;
				MainForm.Params.ParentNodeid = string.Empty;
				MainForm.Params.NodeID = node_id;
				MainForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Same steps as Back_Click, but sends OPR_NEXT.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.UpdateProject();
				LannoriaForm MainForm =(LannoriaForm) this.MdiParent;
				MainForm.Params.CurrentScreen = EnumScreens.ScheduleSummaryScreen;							
				MainForm.Params.Operation = EnumOperations.OPR_NEXT;
				
				// get the reference to the screen
				ScheduleSummaryScreen screen = (ScheduleSummaryScreen) Helper.uiScreen;					
				
				// check for null
				if(screen== null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE15);
					return;
				}
			
				string node_id = string.Empty;
				MainForm.Params.ParentNodeid = string.Empty;
				MainForm.Params.NodeID = node_id;
				MainForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		/// <summary>
		/// Same steps as Back_Click, but sends OPR_NEW; no checked row is needed.
		/// </summary>
		private void New_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.UpdateProject();
				LannoriaForm MainForm =(LannoriaForm) this.MdiParent;
				MainForm.Params.CurrentScreen = EnumScreens.ScheduleSummaryScreen;							
				MainForm.Params.Operation = EnumOperations.OPR_NEW;
				
				// get the reference to the screen
				ScheduleSummaryScreen screen = (ScheduleSummaryScreen) Helper.uiScreen;					
				
				// check for null
				if(screen== null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE15);
					return;
				}
			
				string node_id = string.Empty;
				MainForm.Params.ParentNodeid = string.Empty;
				MainForm.Params.NodeID = node_id;
				MainForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}			
		}
		
		/// <summary>
		/// Needs exactly one checked row: none gives ERR_MESSAGE1 and more than one gives
		/// ERR_SCHEDULE_SCREEN_COPY. The matching list entry is flagged IsSelected for the UI logic
		/// to find, and the list is not rebuilt first, so the entries keep their NodeId values.
		/// </summary>
		private void Copy_Click(object sender, System.EventArgs e)
		{
			try
			{
				// get the reference to the screen
				ScheduleSummaryScreen screen = (ScheduleSummaryScreen) Helper.uiScreen;					
				
				// check for null
				if(screen== null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE15);
					return;
				}
				else
				{
					int selectedItemCount = lstViewSchedule.CheckedIndices.Count;
					if(selectedItemCount <= 0)
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
						return;

					}
					else if(selectedItemCount > 1)
					{
						MessageBox.Show(GlobalDefinition.ERR_SCHEDULE_SCREEN_COPY);
						return;
					}

					int selectedIndex = lstViewSchedule.CheckedIndices[0];	
					screen.ctrllstScheduleInfoList.UiData.scheduleInfoList[selectedIndex].IsSelected = true;
					LannoriaForm MainForm =(LannoriaForm) this.MdiParent;
					MainForm.Params.CurrentScreen = EnumScreens.ScheduleSummaryScreen;							
					MainForm.Params.Operation = EnumOperations.OPR_COPY;
					string node_id = string.Empty;
					MainForm.Params.ParentNodeid = string.Empty;
					MainForm.Params.NodeID = node_id;
					MainForm.CallUILogic();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}		
		/// <summary>
		/// Accepts one or more checked rows and flags each matching list entry; with rows 0 and 2
		/// checked, CheckedIndices is [0, 2], so entries 0 and 2 get IsSelected before OPR_DELETE
		/// is sent.
		/// </summary>
		private void Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				// get the reference to the screen
				ScheduleSummaryScreen screen = (ScheduleSummaryScreen) Helper.uiScreen;					
				
				// check for null
				if(screen== null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE15);
					return;
				}
				else
				{
					int selectedItemCount = lstViewSchedule.CheckedIndices.Count;
					if(selectedItemCount <= 0)
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
						return;

					}

					for(int index=0; index<selectedItemCount; index++)
					{
						// CheckedIndices lists indices in ascending order, so index walks the
						// checked rows from top to bottom.
						int selectedIndex = lstViewSchedule.CheckedIndices[index];	
						screen.ctrllstScheduleInfoList.UiData.scheduleInfoList[selectedIndex].IsSelected = true;
					}
					LannoriaForm MainForm =(LannoriaForm) this.MdiParent;
					MainForm.Params.CurrentScreen = EnumScreens.ScheduleSummaryScreen;							
					MainForm.Params.Operation = EnumOperations.OPR_DELETE;
					string node_id = string.Empty;
					MainForm.Params.ParentNodeid = string.Empty;
					MainForm.Params.NodeID = node_id;
					MainForm.CallUILogic();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		/// <summary>
		/// Delegates saving to the MDI parent, passing 0 as SaveProject's argument.
		/// </summary>
		private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LannoriaForm MainForm =(LannoriaForm) this.MdiParent;
			MainForm.SaveProject(0);
		}

		/// <summary>
		/// Replaces the screen's schedule list with new ScheduleInfo objects built from the row
		/// texts, reading subitems 1 to 7 in column order and skipping the check-box column 0.
		/// Values not shown in the list, such as NodeId and IsSelected, are not carried from the
		/// old entries. Errors are caught here, so the calling handler goes on to CallUILogic even
		/// if the rebuild failed.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				// get the reference to the screen
				ScheduleSummaryScreen screen = (ScheduleSummaryScreen) Helper.uiScreen;					
				
				// check for null
				if(screen== null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE15);
					return;
				}			
				
				if(screen.ctrllstScheduleInfoList.UiData.format == EnumDataFormat.DF_SCHEDULEINFO )
				{
														
					// Without this Clear every call would append a second copy of each row to the
					// list.
					screen.ctrllstScheduleInfoList.UiData.scheduleInfoList.Clear();

					for(int i=0;i< this.lstViewSchedule.Items.Count;i++)
					{
						ScheduleInfo siObj = new ScheduleInfo();
						siObj.JobName = this.lstViewSchedule.Items[i].SubItems[1].Text.ToString();
						siObj.Location = this.lstViewSchedule.Items[i].SubItems[2].Text.ToString();
						siObj.VolumeName = this.lstViewSchedule.Items[i].SubItems[3].Text.ToString();
						siObj.VolumeSize = this.lstViewSchedule.Items[i].SubItems[4].Text;
						siObj.TapeRotation = this.lstViewSchedule.Items[i].SubItems[5].Text.ToString();
						siObj.Day = this.lstViewSchedule.Items[i].SubItems[6].Text.ToString();
						siObj.Type = this.lstViewSchedule.Items[i].SubItems[7].Text.ToString();
						
						screen.ctrllstScheduleInfoList.UiData.scheduleInfoList.Add(siObj);
					}					
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// On F1 opens the Backup_Schedule.htm topic of the help file.
		/// </summary>
		private void ScheduleSummaryForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Backup_Schedule.htm");
		}
    }
}
