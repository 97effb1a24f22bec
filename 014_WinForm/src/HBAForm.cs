/*
 * A wizard page that edits the host bus adapters of one node in a project: a name, a type and a
 * model, plus a checkbox list of existing HBAs. The shared HBAScreen object in Helper.uiScreen
 * carries data both ways. LoadControlState and LoadControlData push its enable states and values
 * into the controls, and UpdateProject writes the controls back. Back, Next, New and a type change
 * first call UpdateProject; Copy and Delete instead flag the checked rows. All of them then fill
 * the MDI parent's Params with the screen, the operation and the node ids, and call CallUILogic.
 * The form assumes its MdiParent is a LannoriaForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
namespace WinForm
{
	/// <summary>
	/// Screen for adding, copying and deleting the HBAs of a computer.
	/// </summary>
	public class HBAForm : LannoriaBaseForm
	{
		#region Designer Vars
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Panel HBAListPanel;
		private System.Windows.Forms.ComboBox cmbModel;
		private System.Windows.Forms.ComboBox cmbHBA;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.Label lblHBA;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.ContextMenu MyPopupMenu;
		private System.Windows.Forms.MenuItem MenuItemNew;
		private System.Windows.Forms.MenuItem MenuItemCopy;
		private System.Windows.Forms.MenuItem MenuItemDelete;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColType;
		private System.Windows.Forms.ColumnHeader ColDescription;
		private System.Windows.Forms.Label lblSelectDescription;
		private System.Windows.Forms.LinkLabel lnkSaveProject;

		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnNext;
		/// <summary>
		/// Row order matches hbaInfoList, because LoadControlData builds one row per entry in list
		/// order; Copy and Delete use checked row indexes directly as hbaInfoList indexes.
		/// </summary>
		private System.Windows.Forms.ListView lstViewHBA;
		private System.Windows.Forms.Button btnBack;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion Designer Vars

		#region Constructor
		public HBAForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Both combos start with no selection until LoadControlData sets the index held by the
			// screen object.
			cmbHBA.SelectedIndex = -1;
			cmbModel.SelectedIndex = -1;
		}

		#endregion Constructor
        
		#region Destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion Destructor

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HBAForm));
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.MyPopupMenu = new System.Windows.Forms.ContextMenu();
			this.MenuItemNew = new System.Windows.Forms.MenuItem();
			this.MenuItemCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemDelete = new System.Windows.Forms.MenuItem();
			this.Title = new System.Windows.Forms.Label();
			this.HBAListPanel = new System.Windows.Forms.Panel();
			this.lblSelectDescription = new System.Windows.Forms.Label();
			this.lstViewHBA = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ColDescription = new System.Windows.Forms.ColumnHeader();
			this.cmbModel = new System.Windows.Forms.ComboBox();
			this.cmbHBA = new System.Windows.Forms.ComboBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblModel = new System.Windows.Forms.Label();
			this.lblHBA = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.HBAListPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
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
			this.ButtonPanel.TabIndex = 5;
			// 
			// lnkSaveProject
			// 
			this.lnkSaveProject.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkSaveProject.Location = new System.Drawing.Point(8, 8);
			this.lnkSaveProject.Name = "lnkSaveProject";
			this.lnkSaveProject.Size = new System.Drawing.Size(80, 16);
			this.lnkSaveProject.TabIndex = 10;
			this.lnkSaveProject.TabStop = true;
			this.lnkSaveProject.Text = "Save Project";
			this.lnkSaveProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkSaveProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveProject_LinkClicked);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(338, 8);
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
			this.btnNew.Location = new System.Drawing.Point(178, 8);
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
			this.btnCopy.Location = new System.Drawing.Point(258, 8);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 24);
			this.btnCopy.TabIndex = 4;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(99, 8);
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
			this.btnNext.Location = new System.Drawing.Point(419, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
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
			this.Title.TabIndex = 6;
			this.Title.Text = "HBA";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HBAListPanel
			// 
			this.HBAListPanel.Controls.Add(this.lblSelectDescription);
			this.HBAListPanel.Controls.Add(this.lstViewHBA);
			this.HBAListPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.HBAListPanel.Location = new System.Drawing.Point(0, 204);
			this.HBAListPanel.Name = "HBAListPanel";
			this.HBAListPanel.Size = new System.Drawing.Size(592, 248);
			this.HBAListPanel.TabIndex = 3;
			// 
			// lblSelectDescription
			// 
			this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSelectDescription.Location = new System.Drawing.Point(0, 225);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(568, 23);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select checkbox to copy or delete an HBA";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstViewHBA
			// 
			this.lstViewHBA.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewHBA.CheckBoxes = true;
			this.lstViewHBA.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.ColSelect,
																						 this.ColName,
																						 this.ColType,
																						 this.ColDescription});
			this.lstViewHBA.ContextMenu = this.MyPopupMenu;
			this.lstViewHBA.FullRowSelect = true;
			this.lstViewHBA.Location = new System.Drawing.Point(0, 0);
			this.lstViewHBA.MultiSelect = false;
			this.lstViewHBA.Name = "lstViewHBA";
			this.lstViewHBA.Size = new System.Drawing.Size(584, 224);
			this.lstViewHBA.TabIndex = 12;
			this.lstViewHBA.View = System.Windows.Forms.View.Details;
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
			this.ColType.Width = 97;
			// 
			// ColDescription
			// 
			this.ColDescription.Text = "Description";
			this.ColDescription.Width = 289;
			// 
			// cmbModel
			// 
			this.cmbModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModel.Location = new System.Drawing.Point(112, 162);
			this.cmbModel.Name = "cmbModel";
			this.cmbModel.Size = new System.Drawing.Size(312, 21);
			this.cmbModel.TabIndex = 2;
			// 
			// cmbHBA
			// 
			this.cmbHBA.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbHBA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbHBA.Location = new System.Drawing.Point(112, 130);
			this.cmbHBA.Name = "cmbHBA";
			this.cmbHBA.Size = new System.Drawing.Size(312, 21);
			this.cmbHBA.TabIndex = 1;
			this.cmbHBA.SelectedIndexChanged += new System.EventHandler(this.cmbHBA_SelectedIndexChanged);
			// 
			// txtName
			// 
			this.txtName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtName.Location = new System.Drawing.Point(112, 98);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(312, 20);
			this.txtName.TabIndex = 0;
			this.txtName.Text = "";
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			this.txtName.Leave += new System.EventHandler(this.txtName_Leave);
			// 
			// lblModel
			// 
			this.lblModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblModel.Location = new System.Drawing.Point(16, 162);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(80, 16);
			this.lblModel.TabIndex = 9;
			this.lblModel.Text = "Model";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblHBA
			// 
			this.lblHBA.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblHBA.Location = new System.Drawing.Point(16, 130);
			this.lblHBA.Name = "lblHBA";
			this.lblHBA.Size = new System.Drawing.Size(80, 16);
			this.lblHBA.TabIndex = 8;
			this.lblHBA.Text = "Type";
			this.lblHBA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblName
			// 
			this.lblName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblName.Location = new System.Drawing.Point(16, 98);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(80, 16);
			this.lblName.TabIndex = 7;
			this.lblName.Text = "Name";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(16, 64);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(560, 24);
			this.lblInfo.TabIndex = 10;
			this.lblInfo.Text = "Select the Host Bus Adapter(s) (HBA) in the computer and then click New to add tha" +
				"t HBA.  If no HBA\'s are present in your computer, click Next.";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// HBAForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.cmbModel);
			this.Controls.Add(this.cmbHBA);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblHBA);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.HBAListPanel);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HBAForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.HBAForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.HBAForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.HBAListPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Designer generated code

		#region Control Event Handlers
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{						
				// Back saves the current values without ValidateControlData, so the user can leave
				// with an empty name.
				UpdateProject();
				//Call to UILogic component
				LannoriaForm parentform = (LannoriaForm)MdiParent;
				parentform.Params.CurrentScreen = EnumScreens.HBAScreen;
				parentform.Params.Operation = EnumOperations.OPR_BACK;
				// A null result means no HBAScreen is loaded, and the operation is abandoned with
				// a message.
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				// The hidden parent and node ids are passed on so that the operation runs against
				// the same node this screen was loaded for.
				string parentnodeid = currentScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid = currentScreen.ctrlhidNodeID.UiData.stringData;
				parentform.Params.ParentNodeid = parentnodeid;
				parentform.Params.NodeID = nodeid;
				parentform.CallUILogic();
			}
			catch(Exception expobj)
			{
				// Any exception from the steps above ends here as a message box; the form stays
				// where it is.
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// An empty name stops Next before anything is written to the screen object.
				if(!ValidateControlData())
					return;
				
				UpdateProject();
			
				LannoriaForm parentform = (LannoriaForm)MdiParent;
				parentform.Params.CurrentScreen = EnumScreens.HBAScreen;
				parentform.Params.Operation = EnumOperations.OPR_NEXT;
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				string parentnodeid = currentScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid = currentScreen.ctrlhidNodeID.UiData.stringData;
				parentform.Params.ParentNodeid = parentnodeid;
				parentform.Params.NodeID = nodeid;
				parentform.CallUILogic();
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		private void New_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(!ValidateControlData())
					return;

				// The name, type and model are written to the screen object before OPR_NEW is
				// requested, so it holds the values the user just entered.
				UpdateProject();
			
				LannoriaForm parentform = (LannoriaForm)MdiParent;
				parentform.Params.CurrentScreen = EnumScreens.HBAScreen;
				parentform.Params.Operation = EnumOperations.OPR_NEW;
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				string parentnodeid = currentScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid = currentScreen.ctrlhidNodeID.UiData.stringData;
				parentform.Params.ParentNodeid = parentnodeid;
				parentform.Params.NodeID = nodeid;
				parentform.CallUILogic();
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		private void Copy_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Copy does not call UpdateProject, so unsaved edits in the name box or combos are
				// not passed along with OPR_COPY.
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				//Check how many items have been selected, only one is allowed for copy
				int nCount = lstViewHBA.CheckedIndices.Count;
				// Exactly one checked row is required: zero shows one message and two or more show
				// another.
				if(nCount <= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				if(nCount > 1)
				{
					MessageBox.Show(GlobalDefinition.ERR_HBA_SCREEN_COPY);
					return;
				}
				
				//Set the selected few to be copied in the UILogic
				int idxChecked = lstViewHBA.CheckedIndices[0];
				// Only the flag on the matching hbaInfoList entry is set; the operation finds the
				// row to copy through IsSelected.
				currentScreen.ctrllstHBAInfoList.UiData.hbaInfoList[idxChecked].IsSelected = true;

				//Call to UILogic component			
				LannoriaForm parentform = (LannoriaForm)MdiParent;
				parentform.Params.CurrentScreen = EnumScreens.HBAScreen;
				parentform.Params.Operation = EnumOperations.OPR_COPY;
				string parentnodeid = currentScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid = currentScreen.ctrlhidNodeID.UiData.stringData;
				parentform.Params.ParentNodeid = parentnodeid;
				parentform.Params.NodeID = nodeid;
				parentform.CallUILogic();
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		private void Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				//Check how many items have been selected, at least one is needed for delete
				int nCount = lstViewHBA.CheckedIndices.Count;
				// Delete accepts any number of checked rows, unlike Copy.
				if(nCount <= 0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}				
				int i, idxChecked;
				//Set the selected item(s) to be deleted in the UILogic
				for(i=0; i < nCount; i++)
				{
					idxChecked = lstViewHBA.CheckedIndices[i];
					// For example, with rows 0 and 2 checked, CheckedIndices is {0, 2}, so
					// hbaInfoList[0] and hbaInfoList[2] are flagged for OPR_DELETE.
					currentScreen.ctrllstHBAInfoList.UiData.hbaInfoList[idxChecked].IsSelected = true;
				}

				//Call to UILogic component			
				LannoriaForm parentform = (LannoriaForm)MdiParent;
				parentform.Params.CurrentScreen = EnumScreens.HBAScreen;
				parentform.Params.Operation = EnumOperations.OPR_DELETE;
				string parentnodeid = currentScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid = currentScreen.ctrlhidNodeID.UiData.stringData;
				parentform.Params.ParentNodeid = parentnodeid;
				parentform.Params.NodeID = nodeid;
				parentform.CallUILogic();
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		private bool ValidateControlData()
		{
			// Only an empty name is rejected; a name of spaces passes.
			if(txtName.Text.ToString().Equals(string.Empty))
			{
				MessageBox.Show(GlobalDefinition.ERR_VALID_NAME);
				txtName.Focus();
				return false;
			}			
			return true;
		}

		/// <summary>
		/// The context-menu items run the same handlers as the buttons, so validation and
		/// checked-row rules are identical for both.
		/// </summary>
		private void PopupMenuItemHandler(object sender, System.EventArgs e)
		{
			try
			{
				if(sender == MenuItemNew)
				{
					New_Click(sender, e);
				}	
				else if(sender == MenuItemCopy)
				{
					Copy_Click(sender, e);
				}	
				else if(sender == MenuItemDelete)
				{
					Delete_Click(sender, e);
				}	
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		private void HBAForm_Load(object sender, System.EventArgs e)
		{
			try
			{			
				SuspendLayout();

				LannoriaForm parentform = (LannoriaForm)MdiParent;

				// The page fills the MDI parent's client area, with the maximize and minimize
				// boxes turned off.
				WindowState = FormWindowState.Maximized;
				MaximizeBox = false;
				MinimizeBox = false;        

				ResumeLayout();
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}
		
		#endregion

		#region Methods
		internal override void LoadControlState()
		{
			try
			{
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				// Each control receives the state the screen object holds for it, so enabling is
				// decided by the screen object, not by this form.
				EnableState(txtName, currentScreen.ctrltxtHBAName.uiState.state);
				EnableState(cmbHBA, currentScreen.ctrlddlHBA.uiState.state);
				EnableState(cmbModel, currentScreen.ctrlddlHBAModel.uiState.state);
				EnableState(lstViewHBA, currentScreen.ctrllstHBAInfoList.uiState.state);
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}  
		
		internal override void LoadControlData()
		{
			try
			{
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				Title.Text = currentScreen.ctrltxtScreenTitle.UiData.stringData;

				// The title is measured by briefly turning on AutoSize. If its natural width
				// passes the 592-pixel form width, it gets a 46-pixel height for two lines,
				// otherwise 23. The original width is then restored. For example, a title that
				// measures 700 pixels ends up 592 wide and 46 high.
				int nLastWidth = Title.Width;
				Title.AutoSize = true;
				if(Title.Width > 592)
				{
					Title.AutoSize = false;
					Title.Height = 46;
					Title.Refresh();
				}
				else
				{
					Title.AutoSize = false;
					Title.Height = 23;
					Title.Refresh();
				}
				Title.Width = nLastWidth;

				// Each control is filled only when the screen object reports the expected data
				// format; otherwise it keeps its current contents.
				if(currentScreen.ctrltxtHBAName.UiData.format == EnumDataFormat.DF_STRING)
				{
					txtName.Text = currentScreen.ctrltxtHBAName.UiData.stringData.ToString();
				}		
		
				if(currentScreen.ctrlddlHBA.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbHBA.Items.Clear();
					int nCount = currentScreen.ctrlddlHBA.UiData.drpdwnLstData.Items.Count, i;
					for(i = 0; i < nCount; i++)
					{
						cmbHBA.Items.Add(currentScreen.ctrlddlHBA.UiData.drpdwnLstData.Items[i]);
					}			
					// Changing SelectedIndex here raises cmbHBA_SelectedIndexChanged, which starts
					// a refresh unless invalid_event is set. An index of -1 leaves no selection.
					cmbHBA.SelectedIndex = currentScreen.ctrlddlHBA.UiData.drpdwnLstData.SelectedIndex;				
				}		
				if(currentScreen.ctrlddlHBAModel.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbModel.Items.Clear();
					int nCount = currentScreen.ctrlddlHBAModel.UiData.drpdwnLstData.Items.Count, i;
					for(i = 0; i < nCount; i++)
					{
						cmbModel.Items.Add(currentScreen.ctrlddlHBAModel.UiData.drpdwnLstData.Items[i]);
					}			
					cmbModel.SelectedIndex = currentScreen.ctrlddlHBAModel.UiData.drpdwnLstData.SelectedIndex;				
				}		

				if(currentScreen.ctrllstHBAInfoList.UiData.format == EnumDataFormat.DF_HBAINFO)
				{
					lstViewHBA.Items.Clear();
					string[] items;
					foreach(HBAInfo oHBAInfo in currentScreen.ctrllstHBAInfoList.UiData.hbaInfoList)
					{
						// The first cell is empty because the first column only holds the row's
						// Select checkbox.
						items = new string[]{ 
												"",
												oHBAInfo.Name.ToString(),
												oHBAInfo.Type.ToString(),
												oHBAInfo.Description.ToString()
											};
						 lstViewHBA.Items.Add( new ListViewItem(items, 0) );
					}
					SetControlsState(lstViewHBA, btnCopy, btnDelete, btnDelete);
					// With no models listed, New is disabled, since a new HBA needs a model.
					if(cmbModel.Items.Count <= 0) //New can NOT be enabled if no HBA Model present
						btnNew.Enabled = false;
					else
						btnNew.Enabled = true;
				}				
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		/// <summary>
		/// Exceptions and a missing screen are reported and swallowed here, so callers carry on to
		/// their operation afterwards.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				if(currentScreen.ctrltxtHBAName.UiData.format == EnumDataFormat.DF_STRING)
				{
					currentScreen.ctrltxtHBAName.UiData.stringData = txtName.Text;
				}
		
				if(currentScreen.ctrlddlHBA.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					currentScreen.ctrlddlHBA.UiData.drpdwnLstData.SelectedIndex = cmbHBA.SelectedIndex;
					// An empty combo has no SelectedItem, so an empty string is stored instead of
					// calling ToString on null.
					if(cmbHBA.SelectedItem != null) //to take care of empty combos
						currentScreen.ctrlddlHBA.UiData.drpdwnLstData.SelectedItem = cmbHBA.SelectedItem.ToString();
					else
						currentScreen.ctrlddlHBA.UiData.drpdwnLstData.SelectedItem = String.Empty;
				}	
		
				if(currentScreen.ctrlddlHBAModel.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					currentScreen.ctrlddlHBAModel.UiData.drpdwnLstData.SelectedIndex = cmbModel.SelectedIndex;
					if(cmbModel.SelectedItem != null) //to take care of empty combos
						currentScreen.ctrlddlHBAModel.UiData.drpdwnLstData.SelectedItem = cmbModel.SelectedItem.ToString();
					else
						currentScreen.ctrlddlHBAModel.UiData.drpdwnLstData.SelectedItem = String.Empty;
				}	

				if(currentScreen.ctrllstHBAInfoList.UiData.format == EnumDataFormat.DF_HBAINFO)
				{			
					// The list is rebuilt from the list view rows, so the new HBAInfo objects
					// carry only Name, Type and Description; other values on the previous entries
					// are not copied over.
					currentScreen.ctrllstHBAInfoList.UiData.hbaInfoList.Clear();
					for(int i=0; i < lstViewHBA.Items.Count; i++)
					{
						HBAInfo oHBAInfo = new HBAInfo();
						// The sub-item indexes 1 to 3 match the Name, Type and Description
						// columns; index 0 is the Select column.
						oHBAInfo.Name = lstViewHBA.Items[i].SubItems[1].Text.ToString();
						oHBAInfo.Type = lstViewHBA.Items[i].SubItems[2].Text.ToString();
						oHBAInfo.Description = lstViewHBA.Items[i].SubItems[3].Text.ToString();

						currentScreen.ctrllstHBAInfoList.UiData.hbaInfoList.Add(oHBAInfo);
					}
				}		
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}

		#endregion

		#region Methods - Comboboxes
		private void cmbHBA_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// invalid_event is checked first so the handler can be suppressed while the
				// selection is set from code.
				if(invalid_event)
					return;
				
				UpdateProject();

				LannoriaForm parentform = (LannoriaForm)MdiParent;
				parentform.Params.CurrentScreen = EnumScreens.HBAScreen;
				// A type change saves the current values and asks for OPR_REFRESH, so the screen
				// can be reloaded with data matching the new type.
				parentform.Params.Operation = EnumOperations.OPR_REFRESH;
				HBAScreen currentScreen = (HBAScreen)Helper.uiScreen;
				if (currentScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE8);
					return;
				}

				string parentnodeid = currentScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeid = currentScreen.ctrlhidNodeID.UiData.stringData;
				parentform.Params.ParentNodeid = parentnodeid;
				parentform.Params.NodeID = nodeid;
				parentform.CallUILogic();
			}
			catch(Exception expobj)
			{
				MessageBox.Show("Error Message : "+ expobj.Message,"Error Message");
			}
		}
		private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LannoriaForm parentform = (LannoriaForm)MdiParent; 

			// Saving is delegated entirely to the MDI parent, and none of this form's values are
			// pushed first.
			parentform.SaveProject(0);
		}
		#endregion
		private void txtName_Leave(object sender, System.EventArgs e)
		{
			// A separate base-form instance is created only to run validate_textControls on this
			// form's name box.
			LannoriaBaseForm bf = new LannoriaBaseForm();
			bf.validate_textControls(txtName);		
			
		}

		private void HBAForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Pressing F1 opens the HBAs topic of the application's help file.
			Help.ShowHelp( this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "HBAs.htm" );		
		
		}

		private void txtName_TextChanged(object sender, System.EventArgs e)
		{
			// Names are limited to 25 characters. Each time the limit is passed, the last
			// character is removed, and setting Text raises this handler again. For example,
			// pasting 27 characters shows the message twice and leaves the first 25.
			if(txtName.Text.Length > 25)
			{
				MessageBox.Show("Name can have maximum of 25 characters");
				txtName.Text = txtName.Text.Substring(0,txtName.Text.Length-1);
				txtName.Focus();
			
			}
		
		}

	}
}
