/*
 * Shows the server records of the ServerSummaryScreen held in Helper.uiScreen in a checkable
 * ListView and passes the user's list and navigation actions to the parent LannoriaForm.
 * LoadControlData builds the rows from servrInfoList, and UpdateProject writes the rows back into
 * that same list before Next, Back and New hand off. Each action fills MyMDI.Params with a screen,
 * an operation and node ids, then calls CallUILogic, so Params must be complete before that call.
 * Copy, Delete and Edit flag records through IsSelected by using checked row indices as positions
 * in servrInfoList, so rows and records must stay in the same order.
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
    /// Every handler casts MdiParent to LannoriaForm, so the form must be shown as an MDI child of
    /// that type.
    /// </summary>
    public class ServerForm : WinForm.LannoriaBaseForm
    {
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Button Back;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.ColumnHeader ColSelect;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColType;
        private System.Windows.Forms.ColumnHeader ColDiskStorage;
        private System.Windows.Forms.ColumnHeader ColHBA;
        private System.Windows.Forms.ColumnHeader ColOperatingSystem;
        private System.Windows.Forms.ContextMenu MyPopupMenu;
        private System.Windows.Forms.MenuItem MenuItemCopy;
        private System.Windows.Forms.MenuItem MenuItemDelete;
        private System.Windows.Forms.MenuItem MenuItemNew;
        private System.Windows.Forms.LinkLabel lnkSaveProject;
        private System.Windows.Forms.Label lblSelectDescription;
        private System.Windows.Forms.MenuItem menuItemEdit;
        /// <summary>
        /// Columns run Select, Name, Type, Disk Storage, HBA, Operating System; UpdateProject reads
        /// sub-items 1 to 5 by these positions, and sub-item 0 is left empty under the check box
        /// column.
        /// </summary>
        private System.Windows.Forms.ListView lstViewServer;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnCopy;
        /// <summary>
        /// Nothing in the shown code is added to this container, so it stays null and Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public ServerForm()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        
        /// <summary>
        /// All four context menu items share one handler, PopupMenuItemHandler. The buttons and the
        /// Save Project link sit in ButtonPanel, which is docked to the bottom of the form.
        /// </summary>
        private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ServerForm));
			this.Title = new System.Windows.Forms.Label();
			this.lstViewServer = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ColDiskStorage = new System.Windows.Forms.ColumnHeader();
			this.ColHBA = new System.Windows.Forms.ColumnHeader();
			this.ColOperatingSystem = new System.Windows.Forms.ColumnHeader();
			this.MyPopupMenu = new System.Windows.Forms.ContextMenu();
			this.MenuItemNew = new System.Windows.Forms.MenuItem();
			this.MenuItemCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItemEdit = new System.Windows.Forms.MenuItem();
			this.Back = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.lblSelectDescription = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 2;
			this.Title.Text = "Server";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstViewServer
			// 
			this.lstViewServer.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewServer.CheckBoxes = true;
			this.lstViewServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																											 this.ColSelect,
																											 this.ColName,
																											 this.ColType,
																											 this.ColDiskStorage,
																											 this.ColHBA,
																											 this.ColOperatingSystem});
			this.lstViewServer.ContextMenu = this.MyPopupMenu;
			this.lstViewServer.FullRowSelect = true;
			this.lstViewServer.Location = new System.Drawing.Point(8, 56);
			this.lstViewServer.MultiSelect = false;
			this.lstViewServer.Name = "lstViewServer";
			this.lstViewServer.Size = new System.Drawing.Size(576, 352);
			this.lstViewServer.TabIndex = 0;
			this.lstViewServer.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			this.ColSelect.Width = 46;
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 94;
			// 
			// ColType
			// 
			this.ColType.Text = "Type";
			this.ColType.Width = 139;
			// 
			// ColDiskStorage
			// 
			this.ColDiskStorage.Text = "Disk Storage";
			this.ColDiskStorage.Width = 80;
			// 
			// ColHBA
			// 
			this.ColHBA.Text = "HBA";
			// 
			// ColOperatingSystem
			// 
			this.ColOperatingSystem.Text = "Operating System";
			this.ColOperatingSystem.Width = 128;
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
			this.menuItemEdit.Index = 3;
			this.menuItemEdit.Text = "&Edit";
			this.menuItemEdit.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// Back
			// 
			this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Back.BackColor = System.Drawing.SystemColors.Control;
			this.Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Back.Location = new System.Drawing.Point(98, 8);
			this.Back.Name = "Back";
			this.Back.Size = new System.Drawing.Size(75, 24);
			this.Back.TabIndex = 0;
			this.Back.Text = "<< Back";
			this.Back.Click += new System.EventHandler(this.Back_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNext.BackColor = System.Drawing.SystemColors.Control;
			this.btnNext.Location = new System.Drawing.Point(418, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.lnkSaveProject);
			this.ButtonPanel.Controls.Add(this.btnDelete);
			this.ButtonPanel.Controls.Add(this.btnNew);
			this.ButtonPanel.Controls.Add(this.btnCopy);
			this.ButtonPanel.Controls.Add(this.Back);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(591, 39);
			this.ButtonPanel.TabIndex = 1;
			// 
			// lnkSaveProject
			// 
			this.lnkSaveProject.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkSaveProject.Location = new System.Drawing.Point(7, 8);
			this.lnkSaveProject.Name = "lnkSaveProject";
			this.lnkSaveProject.Size = new System.Drawing.Size(80, 16);
			this.lnkSaveProject.TabIndex = 6;
			this.lnkSaveProject.TabStop = true;
			this.lnkSaveProject.Text = "Save Project";
			this.lnkSaveProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkSaveProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveProject_LinkClicked);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(337, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.Delete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(177, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 24);
			this.btnNew.TabIndex = 3;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.New_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(257, 8);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 24);
			this.btnCopy.TabIndex = 4;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
			// 
			// lblSelectDescription
			// 
			this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSelectDescription.Location = new System.Drawing.Point(8, 418);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(440, 23);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select check box to copy or delete servers.";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ServerForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(591, 491);
			this.ControlBox = false;
			this.Controls.Add(this.lblSelectDescription);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.lstViewServer);
			this.Controls.Add(this.Title);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ServerForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ServerForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// The current rows are written back before moving on, because the handoff works from
		/// servrInfoList and not from the ListView. A Helper.uiScreen of another screen type makes
		/// the cast throw, and the catch shows the exception message.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try	
			{
				
				this.UpdateProject();

				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
			
				// Params are set before the null check below, so if that check returns, Params
				// keep the new screen and operation but CallUILogic is not reached.
				MyMDI.Params.CurrentScreen = EnumScreens.ServerSummaryScreen;//5;
				MyMDI.Params.Operation     = EnumOperations.OPR_NEXT;

				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}
				string parentNode = string.Empty;
				string nodeID     = string.Empty;
				
				MyMDI.Params.ParentNodeid = parentNode;
				MyMDI.Params.NodeID       = nodeID;

				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Routes each menu item to the matching button handler by comparing sender by reference.
		/// Those handlers never read sender, so the menu item can be passed on as it is.
		/// </summary>
		private void PopupMenuItemHandler(Object sender, System.EventArgs e)
		{
			try	
			{

				if (sender == this.MenuItemNew)	
				{
					this.New_Click(sender, e);
				}
				else if (sender == this.MenuItemCopy)
				{
					this.Copy_Click(sender, e);
				}
				else if (sender == this.MenuItemDelete)
				{
					this.Delete_Click(sender, e);
				}
				else if (sender == this.menuItemEdit)
				{
					this.menuItemEdit_Click(sender, e);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Follows the same steps as Next_Click, but with OPR_BACK.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try	
			{
				
				this.UpdateProject();

				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
			
				MyMDI.Params.CurrentScreen = EnumScreens.ServerSummaryScreen;//5
				MyMDI.Params.Operation     = EnumOperations.OPR_BACK;

				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}
				string parentNode = string.Empty;
				string nodeID     = string.Empty;
				
				MyMDI.Params.ParentNodeid = string.Empty;
				MyMDI.Params.NodeID       = nodeID;

				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		
		/// <summary>
		/// Follows the same steps as Next_Click, but with OPR_NEW; it needs no checked row.
		/// </summary>
		private void New_Click(object sender, System.EventArgs e)
		{
			try	
			{
				
				this.UpdateProject();

				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
			
				MyMDI.Params.CurrentScreen = EnumScreens.ServerSummaryScreen;//5
				MyMDI.Params.Operation     = EnumOperations.OPR_NEW;

				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}
				string parentNode = string.Empty;
				string nodeID     = string.Empty;
				
				MyMDI.Params.ParentNodeid = string.Empty;
				MyMDI.Params.NodeID       = nodeID;

				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		
		/// <summary>
		/// Needs exactly one checked row: none shows ERR_MESSAGE1, and two or more show
		/// ERR_SERVER_SCREEN_COPY. UpdateProject is not called first, so edits to the rows are not
		/// written back here.
		/// </summary>
		private void Copy_Click(object sender, System.EventArgs e)
		{
			try	
			{
				
				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}
				
				int itemIndex = lstViewServer.CheckedIndices.Count;
				if (itemIndex <= 0) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				if (itemIndex > 1)
				{
					MessageBox.Show(GlobalDefinition.ERR_SERVER_SCREEN_COPY);
					return;
				}
				// The row index is used directly as the record position. For example, if row 2 is
				// checked, servrInfoList[2] gets IsSelected set to true.
				int selectedIndex = lstViewServer.CheckedIndices[0];
				
				((BaseInfo)uiObj.ctrllstServerInfoList.UiData.servrInfoList[selectedIndex]).IsSelected = true;

				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
			
				MyMDI.Params.CurrentScreen = EnumScreens.ServerSummaryScreen;//5
				MyMDI.Params.Operation     = EnumOperations.OPR_COPY;

				string parentNode = string.Empty;
				string nodeID     = string.Empty;
				
				MyMDI.Params.ParentNodeid = string.Empty;
				MyMDI.Params.NodeID       = nodeID;

				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		
		/// <summary>
		/// Accepts one or more checked rows and flags each matching record before handing off with
		/// OPR_DELETE; zero checked rows shows ERR_MESSAGE1.
		/// </summary>
		private void Delete_Click(object sender, System.EventArgs e)
		{
			try	
			{
				
				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}
				
				int itemIndex = lstViewServer.CheckedIndices.Count;
				if (itemIndex <= 0) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				// For example, if rows 0 and 3 are checked, CheckedIndices holds 0 and 3, and
				// servrInfoList[0] and servrInfoList[3] are both flagged.
				for(int i=0;i <itemIndex;i++)
				{
					int selectedIndex = lstViewServer.CheckedIndices[i];
					
					((BaseInfo)uiObj.ctrllstServerInfoList.UiData.servrInfoList[selectedIndex]).IsSelected = true;
				}
				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
			
				MyMDI.Params.CurrentScreen = EnumScreens.ServerSummaryScreen;//5
				MyMDI.Params.Operation     = EnumOperations.OPR_DELETE;

				string parentNode = string.Empty;
				string nodeID     = string.Empty;
				
				MyMDI.Params.ParentNodeid = string.Empty;
				MyMDI.Params.NodeID       = nodeID;

				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Maximizes the form inside layout suspension and turns the maximize and minimize boxes
		/// off again.
		/// </summary>
		private void ServerForm_Load(object sender, System.EventArgs e)
		{
			try	
			{
				this.SuspendLayout();

				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
				
				this.WindowState = FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;

				this.ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Hands the list's UI state from the screen object to the base-class EnableState for
		/// lstViewServer.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}
				EnableState(this.lstViewServer,uiObj.ctrllstServerInfoList.uiState.state);		
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}

		}

		/// <summary>
		/// Sets the title from the screen data and runs it through formatTitle. The rows are
		/// rebuilt only when the data format is DF_SERVERINFO; for any other format the existing
		/// rows stay as they are.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}	
				
				this.Title.Text     = uiObj.ctrltxtScreenTitle.UiData.stringData;
				this.Title          = formatTitle(this.Title);

				if (uiObj.ctrllstServerInfoList.UiData.format == EnumDataFormat.DF_SERVERINFO)
				{
					this.lstViewServer.Items.Clear();
					foreach(ServerInfo server in uiObj.ctrllstServerInfoList.UiData.servrInfoList)
					{
						// The leading empty string fills the Select column, so record fields start
						// at sub-item 1, matching UpdateProject. HBACount is stored as text and
						// parsed back later.
						string[] lstTaskServerMap = new string[] { "", server.Name , server.Type , server.DiskStorage ,
																		server.HBACount.ToString() , server.OS };
						
						this.lstViewServer.Items.Add(new ListViewItem(lstTaskServerMap,0));
					}
				}

				// The Copy button's state is set after SetControlsState, so the record count
				// decides it last: Copy is enabled only when at least one record exists.
				SetControlsState(this.lstViewServer,this.btnCopy,this.btnDelete,this.btnNext);

				if (uiObj.ctrllstServerInfoList.UiData.servrInfoList.Count > 0)
				{
					this.btnCopy.Enabled = true;
				}
				else
				{
					this.btnCopy.Enabled  = false;
				}
				

			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Writes the ListView rows back into servrInfoList, and raises invalid_event while it does
		/// so.
		/// </summary>
		private void UpdateProject() 
		{
			invalid_event = true;

			try
			{
				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}	
				
				if (uiObj.ctrllstServerInfoList.UiData.format == EnumDataFormat.DF_SERVERINFO)
				{
					// Existing record objects are kept by position so that fields not shown in the
					// list survive. For example, with 3 records and 4 rows, rows 0 to 2 update the
					// old objects and row 3 gets a new ServerInfo.
					ServerInfo[] previous = new ServerInfo[uiObj.ctrllstServerInfoList.UiData.servrInfoList.Count];
					for(int j=0;j<previous.Length;j++)
						previous[j] = uiObj.ctrllstServerInfoList.UiData.servrInfoList[j];
					// The list is cleared before being refilled. If a row throws partway through,
					// the catch shows the message and servrInfoList holds only the rows added up
					// to that point.
					uiObj.ctrllstServerInfoList.UiData.servrInfoList.Clear();
					for(int i=0;i<this.lstViewServer.Items.Count;i++)
					{
						ServerInfo server = (i < previous.Length) ? previous[i] : new ServerInfo();
						
						server.Name     = this.lstViewServer.Items[i].SubItems[1].Text.ToString();
						server.Type     = this.lstViewServer.Items[i].SubItems[2].Text.ToString();
						server.DiskStorage        = this.lstViewServer.Items[i].SubItems[3].Text.ToString();
						// Convert.ToInt32 throws FormatException on HBA text that is not numeric;
						// the catch below then shows the error.
						server.HBACount     = Convert.ToInt32(this.lstViewServer.Items[i].SubItems[4].Text);
						server.OS  = this.lstViewServer.Items[i].SubItems[5].Text.ToString();

						uiObj.ctrllstServerInfoList.UiData.servrInfoList.Add(server);
					}				
				}

			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}

			invalid_event = false;
			
		}

		/// <summary>
		/// Saves through the parent with argument 0. Unlike the other handlers there is no
		/// try/catch, so an exception here is not shown as a message.
		/// </summary>
		private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{	
			LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;
			MyMDI.SaveProject(0);
		}
		
		/// <summary>
		/// Needs exactly one checked row, otherwise EDIT_ERR_MESSAGE is shown. It flags that record
		/// and passes its NodeId, then switches to ServerScreen with OPR_CLICKED instead of staying
		/// on the summary screen.
		/// </summary>
		private void menuItemEdit_Click(object sender, System.EventArgs e)
		{
			try	
			{
				Lannoria.UILogic.Screens.ServerSummaryScreen uiObj = (Lannoria.UILogic.Screens.ServerSummaryScreen)Helper.uiScreen;
				if(uiObj == null)
				{	
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE4);
					return;
				}
				int itemIndex = lstViewServer.CheckedIndices.Count;
				if (itemIndex !=1) 
				{
					MessageBox.Show(GlobalDefinition.EDIT_ERR_MESSAGE);
					return;
				}
				LannoriaForm MyMDI = (LannoriaForm)this.MdiParent;

				int selectedIndex = lstViewServer.CheckedIndices[0];
				
				((BaseInfo)uiObj.ctrllstServerInfoList.UiData.servrInfoList[selectedIndex]).IsSelected = true;
				
				MyMDI.Params.NodeID      = ((BaseInfo)uiObj.ctrllstServerInfoList.UiData.servrInfoList[selectedIndex]).NodeId; 
				MyMDI.Params.CurrentScreen = EnumScreens.ServerScreen;//6
				MyMDI.Params.Operation     = EnumOperations.OPR_CLICKED;
				MyMDI.Params.ParentNodeid  = string.Empty;
				
				MyMDI.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		
		/// <summary>
		/// Opens the Servers.htm topic of GlobalDefinition.HELP_FILE when help is requested on this
		/// form.
		/// </summary>
		private void ServerForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this , GlobalDefinition.HELP_FILE , HelpNavigator.Topic, "Servers.htm");
		}
    }
}
