/*
 * Shows the external arrays of the current ExternalArraySummaryScreen (taken from Helper.uiScreen)
 * in a checkbox list view and passes user actions through the MDI parent LannoriaForm.
 * LoadControlData fills one row per entry of the screen's extArrayInfoList, and LoadControlState
 * applies the screen's enable state to the list. Next, Back and New first write the rows back into
 * that list through UpdateProject. They then set CurrentScreen, Operation and empty node ids on
 * the parent's Params and call CallUILogic. Copy and Delete instead flag the checked entries
 * IsSelected by row position, so list view rows and list entries must stay in the same order.
 */
namespace WinForm
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lannoria.UILogic;
	using Lannoria.UILogic.Screens;
	using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

	/// <summary>
	/// Wizard screen that lists external arrays. It exchanges rows with the current
	/// ExternalArraySummaryScreen and passes each action to the parent LannoriaForm.
	/// </summary>
	public class ExternalArraysForm : LannoriaBaseForm
	{
		#region Private Declarations
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ListView lstViewExternalArrays;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColType;
		private System.Windows.Forms.ColumnHeader ColDiskStorage;
		private System.Windows.Forms.ColumnHeader ColModel;
		private System.Windows.Forms.ContextMenu MyPopupMenu;
		private System.Windows.Forms.MenuItem MenuItemNew;
		private System.Windows.Forms.MenuItem MenuItemCopy;
		private System.Windows.Forms.MenuItem MenuItemDelete;
		private System.Windows.Forms.LinkLabel lnkSaveProject;
		private System.Windows.Forms.Label lblSelectDescription;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;

		/// <summary>Required designer variable.</summary>
		private System.ComponentModel.Container components = null;
		#endregion Private Declarations

		#region Constructor
		public ExternalArraysForm()
		{
			InitializeComponent();

		}
		#endregion Constructor

		#region Cleanup
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
				if(components != null) components.Dispose();
			base.Dispose(disposing);
		}
		#endregion Cleanup

		#region Windows_Generated_Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExternalArraysForm));
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.Title = new System.Windows.Forms.Label();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.lstViewExternalArrays = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ColModel = new System.Windows.Forms.ColumnHeader();
			this.ColDiskStorage = new System.Windows.Forms.ColumnHeader();
			this.MyPopupMenu = new System.Windows.Forms.ContextMenu();
			this.MenuItemNew = new System.Windows.Forms.MenuItem();
			this.MenuItemCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemDelete = new System.Windows.Forms.MenuItem();
			this.lblSelectDescription = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			
			// ColName
			this.ColName.Text = "Name";
			this.ColName.Width = 100;
			
			// Title
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 2;
			this.Title.Text = "External Arrays";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// ButtonPanel
			this.ButtonPanel.Controls.Add(this.lnkSaveProject);
			this.ButtonPanel.Controls.Add(this.btnDelete);
			this.ButtonPanel.Controls.Add(this.btnNew);
			this.ButtonPanel.Controls.Add(this.btnCopy);
			this.ButtonPanel.Controls.Add(this.btnBack);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 1;
			
			// lnkSaveProject
			this.lnkSaveProject.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkSaveProject.Location = new System.Drawing.Point(8, 8);
			this.lnkSaveProject.Name = "lnkSaveProject";
			this.lnkSaveProject.Size = new System.Drawing.Size(80, 16);
			this.lnkSaveProject.TabIndex = 9;
			this.lnkSaveProject.TabStop = true;
			this.lnkSaveProject.Text = "Save Project";
			this.lnkSaveProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkSaveProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveProject_LinkClicked);
			
			// btnDelete
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(338, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 8;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.Delete_Click);
			
			// btnNew
			this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(178, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 24);
			this.btnNew.TabIndex = 6;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.New_Click);
			
			// btnCopy
			this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(258, 8);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 24);
			this.btnCopy.TabIndex = 7;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
			
			// btnBack
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(99, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "<< Back";
			this.btnBack.Click += new System.EventHandler(this.Back_Click);
			
			// btnNext
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNext.BackColor = System.Drawing.SystemColors.Control;
			this.btnNext.Location = new System.Drawing.Point(419, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			
			// lstViewExternalArrays
			this.lstViewExternalArrays.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewExternalArrays.CheckBoxes = true;
			this.lstViewExternalArrays.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.ColSelect,
																									 this.ColName,
																									 this.ColType,
																									 this.ColModel,
																									 this.ColDiskStorage});
			this.lstViewExternalArrays.ContextMenu = this.MyPopupMenu;
			this.lstViewExternalArrays.FullRowSelect = true;
			this.lstViewExternalArrays.Location = new System.Drawing.Point(8, 64);
			this.lstViewExternalArrays.MultiSelect = false;
			this.lstViewExternalArrays.Name = "lstViewExternalArrays";
			this.lstViewExternalArrays.Size = new System.Drawing.Size(576, 352);
			this.lstViewExternalArrays.TabIndex = 0;
			this.lstViewExternalArrays.View = System.Windows.Forms.View.Details;
			
			// ColSelect
			this.ColSelect.Text = "Select";
			this.ColSelect.Width = 49;
			
			// ColType
			this.ColType.Text = "Type";
			this.ColType.Width = 120;
			
			// ColModel
			this.ColModel.Text = "Model";
			this.ColModel.Width = 130;
			
			// ColDiskStorage
			this.ColDiskStorage.Text = "Disk Storage";
			this.ColDiskStorage.Width = 114;
			
			// MyPopupMenu
			this.MyPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MenuItemNew,
																						 this.MenuItemCopy,
																						 this.MenuItemDelete});
			
			// MenuItemNew
			this.MenuItemNew.Index = 0;
			this.MenuItemNew.Text = "&New";
			this.MenuItemNew.Click += new System.EventHandler(this.PopupMenuItemHandler);
			
			// MenuItemCopy
			this.MenuItemCopy.Index = 1;
			this.MenuItemCopy.Text = "Cop&y";
			this.MenuItemCopy.Click += new System.EventHandler(this.PopupMenuItemHandler);
			
			// MenuItemDelete
			this.MenuItemDelete.Index = 2;
			this.MenuItemDelete.Text = "&Delete";
			this.MenuItemDelete.Click += new System.EventHandler(this.PopupMenuItemHandler);
			
			// lblSelectDescription
			this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSelectDescription.Location = new System.Drawing.Point(0, 420);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(544, 23);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select check box to copy or delete external arrays";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			
			// ExternalArraysForm
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblSelectDescription);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.lstViewExternalArrays);
			this.Controls.Add(this.Title);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExternalArraysForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ExternalArraysForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ExternalArraysForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Windows_Generated_Code

		#region Event_Handling
		private void Next_Click (object sender, System.EventArgs e) 
		{
			try
			{
				// Copies the list view rows back into the screen's list before the parent is
				// called, so the UI logic works on the rows as displayed.
				UpdateProject();

				// If the parent is not a LannoriaForm the cast throws, and a null parent fails at
				// the Params access. The catch below shows either case in a message box.
				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;
				// Params is filled in full before CallUILogic is called at the end of the handler.
				lannoriaForm.Params.CurrentScreen = EnumScreens.ExternalArraySummaryScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_NEXT;

				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}

				// Both ids are cleared to empty, so ids left on the shared Params by an earlier
				// screen are not carried into this call.
				string sParentNodeID = String.Empty;
				string sNodeID = String.Empty.Trim();
				lannoriaForm.Params.ParentNodeid = sParentNodeID;
				lannoriaForm.Params.NodeID = sNodeID;
				lannoriaForm.CallUILogic();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}
		
		/// <summary>
		/// Follows the same sequence as Next_Click, with OPR_BACK as the operation.
		/// </summary>
		private void Back_Click (object sender, System.EventArgs e) 
		{
			try
			{
				UpdateProject();

				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;
				lannoriaForm.Params.CurrentScreen = EnumScreens.ExternalArraySummaryScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_BACK;

				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}

				string sNodeID = String.Empty.Trim();
				lannoriaForm.Params.ParentNodeid = String.Empty;
				lannoriaForm.Params.NodeID = sNodeID;
				lannoriaForm.CallUILogic();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Follows the same sequence as Next_Click, with OPR_NEW; the rows are written back before
		/// the new entry is requested.
		/// </summary>
		private void New_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();

				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;
				lannoriaForm.Params.CurrentScreen = EnumScreens.ExternalArraySummaryScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_NEW;

				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}

				string sNodeID = String.Empty.Trim();
				lannoriaForm.Params.ParentNodeid = String.Empty;
				lannoriaForm.Params.NodeID = sNodeID;
				lannoriaForm.CallUILogic();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Copy needs exactly one checked row. Zero shows ERR_MESSAGE1 and two or more show
		/// ERR_EXT_ARRAY_SCREEN_COPY, and in both cases the parent is not called. UpdateProject is
		/// not run here, so the list is used as it was last loaded.
		/// </summary>
		private void Copy_Click(object sender, System.EventArgs e)
		{
			try
			{
				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}
				//
				// Get the checked Boxes for selected list View
				int checkCt = lstViewExternalArrays.CheckedIndices.Count;
				if (checkCt<= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				if (checkCt > 1)
				{
					MessageBox.Show(GlobalDefinition.ERR_EXT_ARRAY_SCREEN_COPY);
					return;
				}
				else
				{
					int checkIndex = lstViewExternalArrays.CheckedIndices[0];
					// The checked row's position indexes extArrayInfoList directly. For example,
					// with rows A, B, C and only B checked, index 1 flags entry B.
					BaseInfo baseInfo = (BaseInfo) screen.ctrllstExternalArrayInfoList.UiData.extArrayInfoList[checkIndex];
					baseInfo.IsSelected = true;
				}
				
				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;
				lannoriaForm.Params.CurrentScreen = EnumScreens.ExternalArraySummaryScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_COPY;

				string sNodeID = String.Empty.Trim();
				lannoriaForm.Params.ParentNodeid = String.Empty;
				lannoriaForm.Params.NodeID = sNodeID;
				lannoriaForm.CallUILogic();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}
				//
				// Get the checked Boxes for selected list View
				int checkCt = lstViewExternalArrays.CheckedIndices.Count;
				if (checkCt<= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				// Every checked row flags the entry at the same position; for example, rows 0 and
				// 2 checked flag entries 0 and 2. Unchecked entries keep whatever IsSelected value
				// they already had.
				for (int i=0;i<checkCt;i++)
				{
					int checkIndex = lstViewExternalArrays.CheckedIndices[i];
					BaseInfo baseInfo = (BaseInfo) screen.ctrllstExternalArrayInfoList.UiData.extArrayInfoList[checkIndex];
					baseInfo.IsSelected = true;
				}
				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;
				lannoriaForm.Params.CurrentScreen = EnumScreens.ExternalArraySummaryScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_DELETE;

				string sNodeID = String.Empty.Trim();
				lannoriaForm.Params.ParentNodeid = String.Empty;
				lannoriaForm.Params.NodeID = sNodeID;
				lannoriaForm.CallUILogic();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Each context menu item reuses its button handler, chosen by comparing sender. Those
		/// handlers catch their own errors, so this catch only sees what escapes them.
		/// </summary>
		private void PopupMenuItemHandler(object sender, System.EventArgs e)
		{
			try
			{
				if (sender == MenuItemNew)
					this.New_Click(sender, e);
				else if (sender == MenuItemCopy)
					this.Copy_Click(sender, e);
				else if (sender == MenuItemDelete)
					this.Delete_Click(sender, e);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}
		#endregion Event_Handling
		#region Dispatcher_Methods
		/// <summary>
		/// Maximizes the child form and hides its maximize and minimize boxes. SuspendLayout and
		/// ResumeLayout let these changes lay out once.
		/// </summary>
		private void ExternalArraysForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				SuspendLayout();
				LannoriaForm general = (LannoriaForm) MdiParent;

				WindowState = FormWindowState.Maximized;
				MaximizeBox = false;
				MinimizeBox = false;

				ResumeLayout();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Copies the screen's enable state for the external array list onto the list view through
		/// the base class EnableState.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}
				EnableState(lstViewExternalArrays, screen.ctrllstExternalArrayInfoList.uiState.state);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Sets the title from the screen, rebuilds the rows, then lets the base class set the
		/// state of the list and the Copy, Delete and Next buttons.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}

				Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;

				// Rows are rebuilt only when the data format is DF_EXTERNALARRAYINFO; otherwise
				// the rows already in the list view are kept.
				if (screen.ctrllstExternalArrayInfoList.UiData.format == EnumDataFormat.DF_EXTERNALARRAYINFO)
				{
					lstViewExternalArrays.Items.Clear();

					foreach (ExternalArrayInfo arrInfo in screen.ctrllstExternalArrayInfoList.UiData.extArrayInfoList)
					{
						// The first text is empty because column 0 is the Select check box column.
						// Name, Type, Model and DiskStorage fill columns 1 to 4, the same SubItems
						// positions UpdateProject reads back.
						String[] items = new String[]
						{
							"",
							arrInfo.Name.ToString(),
							arrInfo.Type.ToString(),
							arrInfo.Model.ToString(),
							arrInfo.DiskStorage.ToString()
						};
						lstViewExternalArrays.Items.Add(new ListViewItem(items, 0));
					}
				}

				// The base class sets these controls after the rows are in place, so their state
				// can depend on the rows just loaded.
				SetControlsState(lstViewExternalArrays, btnCopy, btnDelete, btnNext);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Replaces the screen's list with new ExternalArrayInfo objects built from the row text.
		/// Fields of the old entries that are not shown, IsSelected among them, are not carried
		/// over. Errors are shown here and not rethrown, so the calling handler goes on after a
		/// failure.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				ExternalArraySummaryScreen screen = (ExternalArraySummaryScreen) Helper.uiScreen;
				if (screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE10);
					return;
				}
				
				if (screen.ctrllstExternalArrayInfoList.UiData.format == EnumDataFormat.DF_EXTERNALARRAYINFO)
				{
					// Clearing first keeps the list equal to the rows. Without it, every pass
					// would append a second copy of each entry.
					screen.ctrllstExternalArrayInfoList.UiData.extArrayInfoList.Clear();

					for (int i = 0; i < lstViewExternalArrays.Items.Count; ++i)
					{
						ExternalArrayInfo arrInfo = new ExternalArrayInfo();
						arrInfo.Name = lstViewExternalArrays.Items[i].SubItems[1].Text.ToString();
						arrInfo.Type = lstViewExternalArrays.Items[i].SubItems[2].Text.ToString();
						arrInfo.Model = lstViewExternalArrays.Items[i].SubItems[3].Text.ToString();
						arrInfo.DiskStorage = lstViewExternalArrays.Items[i].SubItems[4].Text.ToString();
						screen.ctrllstExternalArrayInfoList.UiData.extArrayInfoList.Add(arrInfo);
					}
				}
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}
		#endregion Dispatcher_Methods

		/// <summary>
		/// Save the Project and continue
		/// </summary>
		private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Saves through the parent with argument 0. Unlike the navigation handlers, it does
			// not run UpdateProject first.
			LannoriaForm lannoriaForm = (LannoriaForm)this.MdiParent;
			lannoriaForm.SaveProject(0);
		}
		private void ExternalArraysForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Pressing F1 opens the External_Arrays.htm topic in the help file named by
			// GlobalDefinition.HELP_FILE.
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "External_Arrays.htm");
		}
	}
}
