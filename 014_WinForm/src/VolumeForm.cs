/*
 * Lists disk volumes in a check-box list view and hands the user's choice of New, Copy, Delete,
 * Back or Next to the parent MDI form's UI logic. Rows are filled from the internal-disk list on
 * the shared screen object returned by Helper.uiScreen. The same list is rebuilt from the rows, or
 * has its checked entries flagged, before the parent form is told the screen, operation and parent
 * node id and CallUILogic runs. The context-menu entries route to the same handlers as the
 * buttons.
 */
using WinForm;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;


namespace WinForm
{
	public class VolumeForm : LannoriaBaseForm
	{
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.ColumnHeader ColType;
		private System.Windows.Forms.ColumnHeader ColDiskStorage;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.Label Title;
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
		/// <summary>
		/// Column 0 is the empty check-box "Select" column, so name, type and disk storage sit in
		/// sub-items 1 to 3.
		/// </summary>
		private System.Windows.Forms.ListView lstViewVolume;
	
		/// <summary>
		/// Designer container. It stays null unless the designer adds components to it, which is
		/// why Dispose checks it.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public VolumeForm()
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
			// Managed components are released only on an explicit Dispose, not when the finalizer
			// runs.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VolumeForm));
			this.lstViewVolume = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ColDiskStorage = new System.Windows.Forms.ColumnHeader();
			this.lblSelectDescription = new System.Windows.Forms.Label();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
			this.MyPopupMenu = new System.Windows.Forms.ContextMenu();
			this.MenuItemNew = new System.Windows.Forms.MenuItem();
			this.MenuItemCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemDelete = new System.Windows.Forms.MenuItem();
			this.Title = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lstViewVolume
			// 
			this.lstViewVolume.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewVolume.CheckBoxes = true;
			this.lstViewVolume.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							 this.ColSelect,
																							 this.ColName,
																							 this.ColType,
																							 this.ColDiskStorage});
			this.lstViewVolume.ContextMenu = this.MyPopupMenu;
			this.lstViewVolume.FullRowSelect = true;
			this.lstViewVolume.Location = new System.Drawing.Point(8, 56);
			this.lstViewVolume.MultiSelect = false;
			this.lstViewVolume.Name = "lstViewVolume";
			this.lstViewVolume.Size = new System.Drawing.Size(576, 352);
			this.lstViewVolume.TabIndex = 0;
			this.lstViewVolume.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 100;
			// 
			// ColType
			// 
			this.ColType.Text = "Type";
			this.ColType.Width = 100;
			// 
			// ColDiskStorage
			// 
			this.ColDiskStorage.Text = "Disk Storage";
			this.ColDiskStorage.Width = 80;
			// 
			// lblSelectDescription
			// 
			this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSelectDescription.Location = new System.Drawing.Point(8, 420);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(560, 23);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select check box to copy or delete volumes.";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lnkSaveProject,
																					  this.btnDelete,
																					  this.btnNew,
																					  this.btnCopy,
																					  this.btnBack,
																					  this.btnNext});
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(591, 39);
			this.ButtonPanel.TabIndex = 1;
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
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(98, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 0;
			this.btnBack.Text = "<< Back";
			this.btnBack.Click += new System.EventHandler(this.Back_Click);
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
			// MyPopupMenu
			// 
			this.MyPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.MenuItemNew,
																						this.MenuItemCopy,
																						this.MenuItemDelete});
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
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 2;
			this.Title.Text = "Volumes";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// VolumeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(591, 491);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblSelectDescription,
																		  this.lstViewVolume,
																		  this.Title,
																		  this.ButtonPanel});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VolumeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.VolumeForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.VolumeForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Saves the rows back to the screen list, then asks the UI logic for the next screen. The
		/// parent node id comes from the screen's hidden control, and the node id is sent empty.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// UpdateProject catches its own errors and shows them, so this handler carries on
				// even if that write-back failed.
				UpdateProject();
				// The cast needs the form to be an MDI child of LannoriaForm. Otherwise it throws
				// and the catch below reports it.
				LannoriaForm objForm=(LannoriaForm)this.MdiParent;
				objForm.Params.CurrentScreen=EnumScreens.InternalDiskSummaryScreen;
				objForm.Params.Operation   = EnumOperations.OPR_NEXT;
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}
				string parentnodeid=screen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid=String.Empty;
				objForm.Params.ParentNodeid   = parentnodeid;
			    objForm.Params.NodeID         = nodeid;
				objForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Same sequence as Next_Click with OPR_BACK, so the rows are saved before leaving in
		/// either direction.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();
				LannoriaForm objForm=(LannoriaForm)this.MdiParent;
				objForm.Params.CurrentScreen=EnumScreens.InternalDiskSummaryScreen;
				objForm.Params.Operation   = EnumOperations.OPR_BACK;
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}				
				objForm.Params.ParentNodeid = screen.ctrlhidParentNodeID.UiData.stringData;
				objForm.Params.NodeID       = String.Empty;
				objForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Tells the menu items apart by reference. A sender that matches none of them is ignored.
		/// </summary>
		private void PopupMenuItemHandler(object sender,EventArgs e)
		{
			try
			{
				if(sender == this.MenuItemNew)
				{
					New_Click(sender,e);
				}
				else if(sender == this.MenuItemCopy)
				{
					Copy_Click(sender,e);
				}
				else if(sender == this.MenuItemDelete)
				{
					Delete_Click(sender,e);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// A new volume is requested with the current rows saved first and no node id, so the UI
		/// logic creates it under the parent node.
		/// </summary>
		private void New_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.UpdateProject();
				LannoriaForm objForm=(LannoriaForm)this.MdiParent;
				objForm.Params.CurrentScreen=EnumScreens.InternalDiskSummaryScreen;
				objForm.Params.Operation = EnumOperations.OPR_NEW;
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;

				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}
				string parentnodeid=screen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid=String.Empty;
				objForm.Params.ParentNodeid = parentnodeid;
				objForm.Params.NodeID       = nodeid;
				objForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Copy works on exactly one checked row. None checked gives ERR_MESSAGE1, and two or more
		/// give the copy-specific message, before any state is changed.
		/// </summary>
		private void Copy_Click(object sender, System.EventArgs e)
		{
			try
			{
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;

				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}
				int chkCount = lstViewVolume.CheckedIndices.Count;
				if(chkCount<=0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				else if(chkCount>1)
				{
					MessageBox.Show(GlobalDefinition.ERR_INT_DSK_SCREEN_COPY);
					return;
				}
				else
				{
					// The checked row index is used directly as an index into
					// internalDiskInfoList. This relies on LoadControlData adding one row per list
					// entry in list order. For example, checking the third row flags entry 2.
					int selIndex = lstViewVolume.CheckedIndices[0];
					((BaseInfo)screen.ctrllstInternalDiskInfoList.UiData.internalDiskInfoList[selIndex]).IsSelected = true;

					LannoriaForm objForm=(LannoriaForm)this.MdiParent;
					objForm.Params.CurrentScreen=EnumScreens.InternalDiskSummaryScreen;
					objForm.Params.Operation=EnumOperations.OPR_COPY;
					string parentnodeid=screen.ctrlhidParentNodeID.UiData.stringData;
					string nodeid=String.Empty;
					objForm.Params.ParentNodeid=parentnodeid;
					objForm.Params.NodeID=nodeid;
					objForm.CallUILogic();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Unlike Copy, Delete accepts any number of checked rows and flags each matching list
		/// entry before OPR_DELETE is sent, so the UI logic can see which entries to remove.
		/// </summary>
		private void Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;

				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}
				int chkCount = lstViewVolume.CheckedIndices.Count;
				if(chkCount<=0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				else
				{
					for(int i=0;i<chkCount;i++)
					{
						int selIndex = lstViewVolume.CheckedIndices[i];
						((BaseInfo)screen.ctrllstInternalDiskInfoList.UiData.internalDiskInfoList[selIndex]).IsSelected = true;
					}

					LannoriaForm objForm=(LannoriaForm)this.MdiParent;
					objForm.Params.CurrentScreen=EnumScreens.InternalDiskSummaryScreen;
					objForm.Params.Operation=EnumOperations.OPR_DELETE;
					string parentnodeid=screen.ctrlhidParentNodeID.UiData.stringData;
					string nodeid=String.Empty;
					objForm.Params.ParentNodeid=parentnodeid;
					objForm.Params.NodeID=nodeid;
					objForm.CallUILogic();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Maximizes the child window and hides the maximize and minimize boxes. Layout is
		/// suspended so these changes are applied together.
		/// </summary>
		private void VolumeForm_Load(object sender, System.EventArgs e)
		{
			try
			{
                SuspendLayout();
				LannoriaForm objForm=(LannoriaForm)this.MdiParent;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ResumeLayout();            }
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

        #region Control State Loader
		/// <summary>
		/// Enables or disables the list view according to the state the UI logic set on the
		/// screen's disk-list control.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}	
				this.EnableState(this.lstViewVolume,screen.ctrllstInternalDiskInfoList.uiState.state);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
        #endregion
        #region Control Data Loader
		/// <summary>
		/// Refills the form from the screen object: the title, then one row per disk entry with an
		/// empty first cell for the check box. Rows are added only when the list's format is
		/// DF_INTERNALDISKINFO.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}	
				this.Title.Text=screen.ctrltxtScreenTitle.UiData.stringData;
				this.Title=this.formatTitle(this.Title);
				this.lstViewVolume.Items.Clear();

				if(screen.ctrllstInternalDiskInfoList.UiData.format == EnumDataFormat.DF_INTERNALDISKINFO)
				{
					foreach(InternalDiskInfo sd in screen.ctrllstInternalDiskInfoList.UiData.internalDiskInfoList)
					{
						string[] arr = {"",sd.Name.ToString(),sd.Type.ToString(),sd.DiskStorage.ToString()};
						this.lstViewVolume.Items.Add(new ListViewItem(arr,0));
					}
				}
				// Called before the Copy check below, so the Enabled value set for btnCopy here is
				// always replaced by the list-count rule.
				SetControlsState(this.lstViewVolume,this.btnCopy,this.btnDelete,this.btnNext);

				// Copy is enabled whenever the list holds at least one entry. An empty list
				// disables it.
				if(screen.ctrllstInternalDiskInfoList.UiData.internalDiskInfoList.Count>0)
				{
					this.btnCopy.Enabled=true;
				}
				else
				{
					this.btnCopy.Enabled=false;
				}
				
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
        #endregion

		/// <summary>
		/// Clears the screen's disk list and rebuilds it from the list-view rows, reading sub-items
		/// 1 to 3 as name, type and disk storage. The new entries carry only those three fields, so
		/// any IsSelected flags set earlier are not kept. Nothing happens unless the format is
		/// DF_INTERNALDISKINFO.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				InternalDiskSummaryScreen screen = (InternalDiskSummaryScreen)Helper.uiScreen;
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE6);
					return;
				}	

				if(screen.ctrllstInternalDiskInfoList.UiData.format == EnumDataFormat.DF_INTERNALDISKINFO)
				{
					screen.ctrllstInternalDiskInfoList.UiData.internalDiskInfoList.Clear();

					for(int i=0;i<lstViewVolume.Items.Count;i++)
					{
						InternalDiskInfo info=new InternalDiskInfo();
						info.Name=lstViewVolume.Items[i].SubItems[1].Text.ToString();
						info.Type=lstViewVolume.Items[i].SubItems[2].Text.ToString();
						info.DiskStorage=lstViewVolume.Items[i].SubItems[3].Text.ToString();

						screen.ctrllstInternalDiskInfoList.UiData.internalDiskInfoList.Add(info);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// This assumes the form is hosted as an MDI child of LannoriaForm. There is no try/catch
			// here, unlike the other handlers.
			LannoriaForm objForm=(LannoriaForm)this.MdiParent;
			// Passes 0 to SaveProject on the parent form.
			objForm.SaveProject(0);
		}

		private void VolumeForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 opens the internal-disk configuration topic in the shared help file.
			Help.ShowHelp(this,GlobalDefinition.HELP_FILE,HelpNavigator.Topic,"Internal_Disk_Configuration.htm");
		}


	}
}
