/*
 * Provides the Network screen, an MDI child form for building a list of network components from a
 * name, device type, type, model, port count and port speed. LoadControlData and LoadControlState
 * copy values and enabled states from the NetworkScreen model returned by Helper.uiScreen into the
 * controls. UpdateProject writes control values back into that model. Each action handler follows
 * the same path: update or mark the model, set CurrentScreen, Operation and NodeID on the parent
 * LannoriaForm's Params, then call CallUILogic. Copy and Delete locate model entries by list view
 * row index, so rows must stay in the same order as networkInfoList.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace WinForm
{
    /// <summary>
    /// Derives from LannoriaBaseForm and overrides its LoadControlState and LoadControlData hooks
    /// to fill this screen from the shared model.
    /// </summary>
    public class NetworkForm : WinForm.LannoriaBaseForm
    {
        private System.Windows.Forms.ComboBox cmbModel;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.ColumnHeader ColSelect;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColType;
        private System.Windows.Forms.Label lblName;
        /// <summary>
        /// Docked to the bottom of the form above ButtonPanel; it holds the network list and the
        /// hint about the check boxes.
        /// </summary>
        private System.Windows.Forms.Panel HBAListPanel;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Button Back;
        private System.Windows.Forms.ColumnHeader ColModel;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.TextBox txtPorts;
        private System.Windows.Forms.Label lblPorts;
        private System.Windows.Forms.TextBox txtPortSpeed;
        private System.Windows.Forms.Label lblPortSpeed;
        private System.Windows.Forms.ColumnHeader ColPorts;
        private System.Windows.Forms.ColumnHeader ColPortSpeed;
        /// <summary>
        /// Context menu of the network list. All three of its items go to PopupMenuItemHandler,
        /// which tells them apart by reference.
        /// </summary>
        private System.Windows.Forms.ContextMenu MyPopupMenu;
        private System.Windows.Forms.MenuItem MenuItemNew;
        private System.Windows.Forms.MenuItem MenuItemCopy;
        private System.Windows.Forms.MenuItem MenuItemDelete;

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ComboBox cmbType;
        private System.Windows.Forms.Label lblSelectDescription;
        private System.Windows.Forms.LinkLabel lnkSaveProject;
        /// <summary>
        /// Device type selector, captioned by label1. Its selection changes trigger a refresh in
        /// the same way as cmbType and cmbModel.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbDeviceType;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Column layout is fixed: 0 is the blank check box column, then Name, Type, Model, Ports
        /// and Port Speed. UpdateProject reads SubItems 1 to 5 by these positions, so adding or
        /// reordering columns shifts every read.
        /// </summary>
        private System.Windows.Forms.ListView lstViewNetwork;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnNext;

        /// <summary>
        /// InitializeComponent builds the controls and wires every event handler. Both combo boxes
        /// are then left with no selection until LoadControlData fills them.
        /// </summary>
        public NetworkForm()
        {
            InitializeComponent();
            cmbType.SelectedIndex = -1;
            cmbModel.SelectedIndex = -1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization. The base form is always disposed.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

       

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NetworkForm));
		this.cmbModel = new System.Windows.Forms.ComboBox();
		this.cmbType = new System.Windows.Forms.ComboBox();
		this.txtName = new System.Windows.Forms.TextBox();
		this.lblModel = new System.Windows.Forms.Label();
		this.ColSelect = new System.Windows.Forms.ColumnHeader();
		this.ColName = new System.Windows.Forms.ColumnHeader();
		this.ColType = new System.Windows.Forms.ColumnHeader();
		this.ColModel = new System.Windows.Forms.ColumnHeader();
		this.lblType = new System.Windows.Forms.Label();
		this.lblName = new System.Windows.Forms.Label();
		this.HBAListPanel = new System.Windows.Forms.Panel();
		this.lblSelectDescription = new System.Windows.Forms.Label();
		this.lstViewNetwork = new System.Windows.Forms.ListView();
		this.ColPorts = new System.Windows.Forms.ColumnHeader();
		this.ColPortSpeed = new System.Windows.Forms.ColumnHeader();
		this.MyPopupMenu = new System.Windows.Forms.ContextMenu();
		this.MenuItemNew = new System.Windows.Forms.MenuItem();
		this.MenuItemCopy = new System.Windows.Forms.MenuItem();
		this.MenuItemDelete = new System.Windows.Forms.MenuItem();
		this.Title = new System.Windows.Forms.Label();
		this.ButtonPanel = new System.Windows.Forms.Panel();
		this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
		this.btnDelete = new System.Windows.Forms.Button();
		this.btnNew = new System.Windows.Forms.Button();
		this.btnCopy = new System.Windows.Forms.Button();
		this.Back = new System.Windows.Forms.Button();
		this.btnNext = new System.Windows.Forms.Button();
		this.txtPorts = new System.Windows.Forms.TextBox();
		this.lblPorts = new System.Windows.Forms.Label();
		this.txtPortSpeed = new System.Windows.Forms.TextBox();
		this.lblPortSpeed = new System.Windows.Forms.Label();
		this.lblInfo = new System.Windows.Forms.Label();
		this.cmbDeviceType = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.HBAListPanel.SuspendLayout();
		this.ButtonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// cmbModel
		// 
		this.cmbModel.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbModel.Location = new System.Drawing.Point(120, 161);
		this.cmbModel.Name = "cmbModel";
		this.cmbModel.Size = new System.Drawing.Size(312, 21);
		this.cmbModel.TabIndex = 3;
		this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
		// 
		// cmbType
		// 
		this.cmbType.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbType.Location = new System.Drawing.Point(120, 129);
		this.cmbType.Name = "cmbType";
		this.cmbType.Size = new System.Drawing.Size(312, 21);
		this.cmbType.TabIndex = 2;
		this.cmbType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
		// 
		// txtName
		// 
		this.txtName.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.txtName.Location = new System.Drawing.Point(120, 66);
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
		this.lblModel.Location = new System.Drawing.Point(24, 163);
		this.lblModel.Name = "lblModel";
		this.lblModel.Size = new System.Drawing.Size(80, 16);
		this.lblModel.TabIndex = 10;
		this.lblModel.Text = "Model";
		this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// ColSelect
		// 
		this.ColSelect.Text = "Select";
		this.ColSelect.Width = 47;
		// 
		// ColName
		// 
		this.ColName.Text = "Name";
		this.ColName.Width = 100;
		// 
		// ColType
		// 
		this.ColType.Text = "Type";
		this.ColType.Width = 89;
		// 
		// ColModel
		// 
		this.ColModel.Text = "Model";
		this.ColModel.Width = 150;
		// 
		// lblType
		// 
		this.lblType.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblType.Location = new System.Drawing.Point(24, 131);
		this.lblType.Name = "lblType";
		this.lblType.Size = new System.Drawing.Size(80, 16);
		this.lblType.TabIndex = 9;
		this.lblType.Text = "Type";
		this.lblType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// lblName
		// 
		this.lblName.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblName.Location = new System.Drawing.Point(24, 68);
		this.lblName.Name = "lblName";
		this.lblName.Size = new System.Drawing.Size(80, 16);
		this.lblName.TabIndex = 7;
		this.lblName.Text = "Name";
		this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// HBAListPanel
		// 
		this.HBAListPanel.Controls.Add(this.lblSelectDescription);
		this.HBAListPanel.Controls.Add(this.lstViewNetwork);
		this.HBAListPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.HBAListPanel.Location = new System.Drawing.Point(0, 260);
		this.HBAListPanel.Name = "HBAListPanel";
		this.HBAListPanel.Size = new System.Drawing.Size(592, 192);
		this.HBAListPanel.TabIndex = 13;
		// 
		// lblSelectDescription
		// 
		this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblSelectDescription.Location = new System.Drawing.Point(8, 168);
		this.lblSelectDescription.Name = "lblSelectDescription";
		this.lblSelectDescription.Size = new System.Drawing.Size(568, 16);
		this.lblSelectDescription.TabIndex = 26;
		this.lblSelectDescription.Text = "Use the select check box to copy or delete networks";
		this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// lstViewNetwork
		// 
		this.lstViewNetwork.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lstViewNetwork.CheckBoxes = true;
		this.lstViewNetwork.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.ColSelect,
																						 this.ColName,
																						 this.ColType,
																						 this.ColModel,
																						 this.ColPorts,
																						 this.ColPortSpeed});
		this.lstViewNetwork.ContextMenu = this.MyPopupMenu;
		this.lstViewNetwork.FullRowSelect = true;
		this.lstViewNetwork.Location = new System.Drawing.Point(8, 8);
		this.lstViewNetwork.MultiSelect = false;
		this.lstViewNetwork.Name = "lstViewNetwork";
		this.lstViewNetwork.Size = new System.Drawing.Size(576, 152);
		this.lstViewNetwork.TabIndex = 0;
		this.lstViewNetwork.View = System.Windows.Forms.View.Details;
		// 
		// ColPorts
		// 
		this.ColPorts.Text = "Ports";
		// 
		// ColPortSpeed
		// 
		this.ColPortSpeed.Text = "Port Speed";
		this.ColPortSpeed.Width = 95;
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
		this.Title.Text = "Network";
		this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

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
		this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
		this.ButtonPanel.TabIndex = 6;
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
		// Back
		// 
		this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.Back.BackColor = System.Drawing.SystemColors.Control;
		this.Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.Back.Location = new System.Drawing.Point(99, 8);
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
		this.btnNext.Location = new System.Drawing.Point(419, 8);
		this.btnNext.Name = "btnNext";
		this.btnNext.Size = new System.Drawing.Size(75, 24);
		this.btnNext.TabIndex = 1;
		this.btnNext.Text = "Next >>";
		this.btnNext.Click += new System.EventHandler(this.Next_Click);
		// 
		// txtPorts
		// 
		this.txtPorts.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.txtPorts.Location = new System.Drawing.Point(120, 193);
		this.txtPorts.Name = "txtPorts";
		this.txtPorts.Size = new System.Drawing.Size(312, 20);
		this.txtPorts.TabIndex = 4;
		this.txtPorts.Text = "";
		// 
		// lblPorts
		// 
		this.lblPorts.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblPorts.Location = new System.Drawing.Point(24, 195);
		this.lblPorts.Name = "lblPorts";
		this.lblPorts.Size = new System.Drawing.Size(80, 16);
		this.lblPorts.TabIndex = 11;
		this.lblPorts.Text = "Ports";
		this.lblPorts.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// txtPortSpeed
		// 
		this.txtPortSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.txtPortSpeed.Location = new System.Drawing.Point(120, 224);
		this.txtPortSpeed.Name = "txtPortSpeed";
		this.txtPortSpeed.Size = new System.Drawing.Size(312, 20);
		this.txtPortSpeed.TabIndex = 5;
		this.txtPortSpeed.Text = "";
		// 
		// lblPortSpeed
		// 
		this.lblPortSpeed.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblPortSpeed.Location = new System.Drawing.Point(24, 226);
		this.lblPortSpeed.Name = "lblPortSpeed";
		this.lblPortSpeed.Size = new System.Drawing.Size(80, 16);
		this.lblPortSpeed.TabIndex = 12;
		this.lblPortSpeed.Text = "Port Speed";
		this.lblPortSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// lblInfo
		// 
		this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblInfo.Location = new System.Drawing.Point(440, 66);
		this.lblInfo.Name = "lblInfo";
		this.lblInfo.Size = new System.Drawing.Size(136, 56);
		this.lblInfo.TabIndex = 14;
		this.lblInfo.Text = "Create network components by setting fields and pressing \"New\" button";
		this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// cmbDeviceType
		// 
		this.cmbDeviceType.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.cmbDeviceType.Location = new System.Drawing.Point(120, 97);
		this.cmbDeviceType.Name = "cmbDeviceType";
		this.cmbDeviceType.Size = new System.Drawing.Size(312, 21);
		this.cmbDeviceType.TabIndex = 1;
		this.cmbDeviceType.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceType_SelectedIndexChanged);
		// 
		// label1
		// 
		this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.label1.Location = new System.Drawing.Point(24, 99);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(80, 16);
		this.label1.TabIndex = 8;
		this.label1.Text = "Device Type";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

		// 
		// NetworkForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(592, 492);
		this.ControlBox = false;
		this.Controls.Add(this.cmbDeviceType);
		this.Controls.Add(this.label1);
		this.Controls.Add(this.lblInfo);
		this.Controls.Add(this.txtPortSpeed);
		this.Controls.Add(this.txtPorts);
		this.Controls.Add(this.txtName);
		this.Controls.Add(this.lblPortSpeed);
		this.Controls.Add(this.lblPorts);
		this.Controls.Add(this.cmbType);
		this.Controls.Add(this.lblModel);
		this.Controls.Add(this.lblType);
		this.Controls.Add(this.lblName);
		this.Controls.Add(this.HBAListPanel);
		this.Controls.Add(this.Title);
		this.Controls.Add(this.ButtonPanel);
		this.Controls.Add(this.cmbModel);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "NetworkForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Load += new System.EventHandler(this.NetworkForm_Load);
		this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.NetworkForm_HelpRequested);
		this.HBAListPanel.ResumeLayout(false);
		this.ButtonPanel.ResumeLayout(false);
		this.ResumeLayout(false);

	}
        #endregion

        /// <summary>
        /// Saves the fields into the model without ValidateControlData, unlike New and Next. An
        /// invalid Ports value is therefore reported inside UpdateProject, and navigation still
        /// continues.
        /// </summary>
        private void Back_Click(object sender, System.EventArgs e)
        {
            try
            {

                UpdateProject();
                // If the form is not hosted as an MDI child, parentForm is null. The next line
                // then throws, and the catch below reports it.
                LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
                parentForm.Params.CurrentScreen = EnumScreens.NetworkScreen;
                parentForm.Params.Operation = EnumOperations.OPR_BACK;
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE14);
                    return;
                }
                // Every action sends the hidden node id held by the model as NodeID and clears
                // ParentNodeid. This identifies the current node to CallUILogic.
                String NodeId = String.Empty;
                NodeId = networkScreen.ctrlhidNodeID.UiData.stringData;
                parentForm.Params.ParentNodeid = String.Empty;
                parentForm.Params.NodeID = NodeId;
                // Runs the back operation using the Params set above. This call has to come last,
                // after all Params fields are filled in.
                parentForm.CallUILogic();

               
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }
        }

        /*  1.  check whether all required fields are filled
         *  2.  update model with user input
         *  3.  invoke presentation logic for action event
         */
        private void New_Click(object sender, System.EventArgs e)
        {
            try
            { 
                if (!ValidateControlData())
                    return;
                UpdateProject();
                LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
                parentForm.Params.CurrentScreen = EnumScreens.NetworkScreen;
                parentForm.Params.Operation = EnumOperations.OPR_NEW;
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE14);
                    return;
                }
                String NodeId = String.Empty;
                NodeId = networkScreen.ctrlhidNodeID.UiData.stringData;
                parentForm.Params.ParentNodeid = String.Empty;
                parentForm.Params.NodeID = NodeId;
                parentForm.CallUILogic();
               
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }
        }

        /*  1.  check exactly one network is selected
         *  2.  mark the checked networks as selected
         *  3.  invoke presentation logic for action event
         */
        private void Copy_Click(object sender, System.EventArgs e)
        {
            try
            {

                // Copy does not call UpdateProject. UpdateProject rebuilds networkInfoList from
                // fresh NetworkInfo objects, which would discard the IsSelected flags set below.
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE14);
                    return;
                }
                // Counts ticked check boxes, not highlighted rows. With MultiSelect off, the check
                // boxes are the only way to pick several rows.
                int count = lstViewNetwork.CheckedIndices.Count;
                if (count <= 0)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
                    return;
                }

                // Copy accepts exactly one checked network. For example, two ticked rows give a
                // count of 2 and stop here with a message.
                if (count > 1)
                {
                    MessageBox.Show(GlobalDefinition.ERR_NETWORK_SCREEN_COPY);
                    return;
                }

                for (int i = 0; i < count; i++)
                {
                    // The list view index is used directly as the networkInfoList index. This
                    // holds because LoadControlData adds one row per model entry, in list order.
                    int index = lstViewNetwork.CheckedIndices[i];
                    ((BaseInfo)networkScreen.ctrllstNetworkInfoList.UiData.networkInfoList[index]).IsSelected = true;
                }
                LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
                parentForm.Params.CurrentScreen = EnumScreens.NetworkScreen;
                parentForm.Params.Operation = EnumOperations.OPR_COPY;
                String NodeId = String.Empty;
                NodeId = networkScreen.ctrlhidNodeID.UiData.stringData;
                parentForm.Params.ParentNodeid = String.Empty;
                parentForm.Params.NodeID = NodeId;
                parentForm.CallUILogic();

               
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }

        }


        /*  1.  check at least one network is selected
         *  2.  mark the checked networks as selected
         *  3.  invoke presentation logic for action event
         */
        private void Delete_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Unlike Copy, Delete accepts any number of checked rows. Each checked row marks
                // its model entry as selected before OPR_DELETE is sent.
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE14);
                    return;
                }
                int count = lstViewNetwork.CheckedIndices.Count;
                if (count <= 0)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
                    return;
                }

                // For example, checked rows 0 and 2 set IsSelected on networkInfoList[0] and
                // networkInfoList[2]. Unchecked entries keep whatever flag they already had.
                for (int i = 0; i < count; i++)
                {
                    int index = lstViewNetwork.CheckedIndices[i];
                    ((BaseInfo)networkScreen.ctrllstNetworkInfoList.UiData.networkInfoList[index]).IsSelected = true;
                }
                LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
                parentForm.Params.CurrentScreen = EnumScreens.NetworkScreen;
                parentForm.Params.Operation = EnumOperations.OPR_DELETE;
                String NodeId = String.Empty;
                NodeId = networkScreen.ctrlhidNodeID.UiData.stringData;
                parentForm.Params.ParentNodeid = String.Empty;
                parentForm.Params.NodeID = NodeId;
                parentForm.CallUILogic();
              
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        /*  1.  check whether all required fields are filled
         *  2.  update model with user input
         *  3.  invoke presentation logic for action event
         */
        private void Next_Click(object sender, System.EventArgs e)
        {
            // Same sequence as New_Click, but it sends OPR_NEXT so the UI logic can move on from
            // this screen.
            try
            {
                if (!ValidateControlData())
                    return;
                UpdateProject();
                LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
                parentForm.Params.CurrentScreen = EnumScreens.NetworkScreen;
                parentForm.Params.Operation = EnumOperations.OPR_NEXT;
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE14);
                    return;
                }
                String NodeId = String.Empty;
                NodeId = networkScreen.ctrlhidNodeID.UiData.stringData;
                parentForm.Params.ParentNodeid = String.Empty;
                parentForm.Params.NodeID = NodeId;
                parentForm.CallUILogic();
 
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }
        }

        /// <summary>
        /// Only two rules are enforced. Name must not be the empty string, so a single space
        /// passes. Ports must pass Helper.CheckForInt. Port speed is not checked.
        /// </summary>
        bool ValidateControlData()
        {
            if (txtName.Text.ToString().Equals(String.Empty))
            {
                MessageBox.Show(GlobalDefinition.ERR_VALID_NAME);
                txtName.Focus();
                return false;
            }

            // When the Ports check fails, this method shows no message of its own. It only moves
            // focus to txtPorts and returns false.
            bool ret = Helper.CheckForInt(txtPorts.Text.ToString());
            if (!ret)
            {
                txtPorts.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Menu actions reuse the button handlers. New from the menu still runs validation, and
        /// Copy from the menu still requires exactly one check.
        /// </summary>
        private void PopupMenuItemHandler(object sender, EventArgs e)
        {
            try
            {
                if (sender == (object)this.MenuItemNew)
                {
                    this.New_Click(sender, e);
                }
                else if (sender == (object)this.MenuItemCopy)
                {
                    this.Copy_Click(sender, e);
                }
                else if (sender == (object)this.MenuItemDelete)
                {
                    this.Delete_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }
        }


        /// <summary>
        /// Saves through the parent form without calling UpdateProject first. The save therefore
        /// works from whatever the model already holds.
        /// </summary>
        private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
            parentForm.SaveProject(0);
        }

        /// <summary>
        /// Maximizes the child inside the MDI parent. The layout is suspended so the window state
        /// change is applied in one pass.
        /// </summary>
        private void NetworkForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.SuspendLayout();
                LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
                this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }
        }

        /// <summary>
        /// Applies the model's enabled state to seven input controls. The buttons are not covered
        /// here; LoadControlData sets them.
        /// </summary>
        internal override void LoadControlState()
        {
            try
            {
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {

                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE14);
                    return;
                }


                EnableState(this.txtName, networkScreen.ctrltxtNetworkName.uiState.state);
                EnableState(this.cmbDeviceType, networkScreen.ctrlddlDeviceType.uiState.state);
                EnableState(this.cmbType, networkScreen.ctrlddlNetworkType.uiState.state);
                EnableState(this.cmbModel, networkScreen.ctrlddlNetworkModel.uiState.state);
                EnableState(this.txtPorts, networkScreen.ctrltxtPorts.uiState.state);
                EnableState(this.txtPortSpeed, networkScreen.ctrltxtPortSpeed.uiState.state);
                EnableState(this.lstViewNetwork, networkScreen.ctrllstNetworkInfoList.uiState.state);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }


        /// <summary>
        /// Each control is filled only when the model field has the expected format. If the format
        /// differs, the control keeps its previous content.
        /// </summary>
        internal override void LoadControlData()
        {
            try
            { 
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show("Network Screen not available");
                    return;
                }
                this.Title.Text = networkScreen.ctrltxtScreenTitle.UiData.stringData;

                if (networkScreen.ctrltxtNetworkName.UiData.format == EnumDataFormat.DF_STRING)
                    txtName.Text = networkScreen.ctrltxtNetworkName.UiData.stringData.ToString();
                if (networkScreen.ctrlddlDeviceType.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    // The items are rebuilt from the model on every load. Assigning SelectedIndex
                    // afterwards raises SelectedIndexChanged, which reaches
                    // OnChangingComboBoxIndex. The invalid_event check there is what can stop a
                    // load from starting a refresh.
                    this.cmbDeviceType.Items.Clear();
                    int count = networkScreen.ctrlddlDeviceType.UiData.drpdwnLstData.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        this.cmbDeviceType.Items.Add(networkScreen.ctrlddlDeviceType.UiData.drpdwnLstData.Items[i]);
                    }

                    // An empty list cannot hold the model's index, so
                    // GlobalDefinition.DEFAULT_INDEX is used instead. The same rule applies to
                    // cmbType and cmbModel below.
                    if (this.cmbDeviceType.Items.Count > 0)
                        this.cmbDeviceType.SelectedIndex = networkScreen.ctrlddlDeviceType.UiData.drpdwnLstData.SelectedIndex;
                    else
                        this.cmbDeviceType.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
                }

                if (networkScreen.ctrlddlNetworkType.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    this.cmbType.Items.Clear();
                    int count = networkScreen.ctrlddlNetworkType.UiData.drpdwnLstData.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        this.cmbType.Items.Add(networkScreen.ctrlddlNetworkType.UiData.drpdwnLstData.Items[i]);
                    }

                    if (this.cmbType.Items.Count > 0)
                        this.cmbType.SelectedIndex = networkScreen.ctrlddlNetworkType.UiData.drpdwnLstData.SelectedIndex;
                    else
                        this.cmbType.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;

                }
                if (networkScreen.ctrlddlNetworkModel.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    this.cmbModel.Items.Clear();
                    int count = networkScreen.ctrlddlNetworkModel.UiData.drpdwnLstData.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        this.cmbModel.Items.Add(networkScreen.ctrlddlNetworkModel.UiData.drpdwnLstData.Items[i]);
                    }

                    if (this.cmbModel.Items.Count > 0)
                        this.cmbModel.SelectedIndex = networkScreen.ctrlddlNetworkModel.UiData.drpdwnLstData.SelectedIndex;
                    else
                        this.cmbModel.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;

                }
                // Ports is stored as an int and shown as text. UpdateProject converts it back with
                // Convert.ToInt32.
                if (networkScreen.ctrltxtPorts.UiData.format == EnumDataFormat.DF_INT)
                    this.txtPorts.Text = networkScreen.ctrltxtPorts.UiData.intData.ToString();
                if (networkScreen.ctrltxtPortSpeed.UiData.format == EnumDataFormat.DF_STRING)
                    this.txtPortSpeed.Text = networkScreen.ctrltxtPortSpeed.UiData.stringData;
                if (networkScreen.ctrllstNetworkInfoList.UiData.format == EnumDataFormat.DF_NETWORKINFO)
                {
                    lstViewNetwork.Items.Clear();

                    foreach (NetworkInfo network in networkScreen.ctrllstNetworkInfoList.UiData.networkInfoList)
                    {
                        // The first cell is blank because it sits under the check box column. The
                        // remaining cells follow the column order that UpdateProject reads back.
                        String[] row = { "", network.Name.ToString(), network.Type.ToString(), network.Model.ToString(), network.Ports.ToString(), network.PortSpeed.ToString() };
                        lstViewNetwork.Items.Add(new System.Windows.Forms.ListViewItem(row, 0));
                    }
                    // Button enabling for Copy, Delete and Next is handed to SetControlsState,
                    // with the list view as its input.
                    SetControlsState(this.lstViewNetwork, this.btnCopy, this.btnDelete, this.btnNext);
                    // New is enabled only when at least one model is offered. For example, an
                    // empty model list gives a count of 0 and disables New.
                    if (this.cmbModel.Items.Count <= 0)
                        this.btnNew.Enabled = false;
                    else
                        this.btnNew.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }
        }

        /*  Update the user input data in the model
         */
        void UpdateProject()
        {

            try
            {
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show("Network Screen not available");
                    return;
                }
                if (networkScreen.ctrltxtNetworkName.UiData.format == EnumDataFormat.DF_STRING)
                    networkScreen.ctrltxtNetworkName.UiData.stringData = txtName.Text;
                if (networkScreen.ctrlddlDeviceType.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    // Both the index and the item text are stored. With no selection,
                    // SelectedIndex is -1, SelectedItem is null, and an empty string is stored as
                    // the item text.
                    networkScreen.ctrlddlDeviceType.UiData.drpdwnLstData.SelectedIndex = this.cmbDeviceType.SelectedIndex;
                    if (cmbDeviceType.SelectedItem != null)
                        networkScreen.ctrlddlDeviceType.UiData.drpdwnLstData.SelectedItem = cmbDeviceType.SelectedItem.ToString();
                    else
                        networkScreen.ctrlddlDeviceType.UiData.drpdwnLstData.SelectedItem = String.Empty;
                }
                if (networkScreen.ctrlddlNetworkType.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    networkScreen.ctrlddlNetworkType.UiData.drpdwnLstData.SelectedIndex = this.cmbType.SelectedIndex;
                    if (cmbType.SelectedItem != null)
                        networkScreen.ctrlddlNetworkType.UiData.drpdwnLstData.SelectedItem = cmbType.SelectedItem.ToString();
                    else
                        networkScreen.ctrlddlNetworkType.UiData.drpdwnLstData.SelectedItem = String.Empty;

                }
                if (networkScreen.ctrlddlNetworkModel.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    networkScreen.ctrlddlNetworkModel.UiData.drpdwnLstData.SelectedIndex = this.cmbModel.SelectedIndex;

                    if (cmbModel.SelectedItem != null)
                        networkScreen.ctrlddlNetworkModel.UiData.drpdwnLstData.SelectedItem = cmbModel.SelectedItem.ToString();
                    else
                        networkScreen.ctrlddlNetworkModel.UiData.drpdwnLstData.SelectedItem = String.Empty;

                }
                if (networkScreen.ctrllstNetworkInfoList.UiData.format == EnumDataFormat.DF_NETWORKINFO)
                {

                    // The model list is replaced from the list view rows, not edited in place. Its
                    // order and count therefore follow the rows, and the row check boxes are not
                    // carried over.
                    networkScreen.ctrllstNetworkInfoList.UiData.networkInfoList.Clear();

                    for (int i = 0; i < this.lstViewNetwork.Items.Count; i++)
                    {

                        NetworkInfo network = new NetworkInfo();
                        network.Name = lstViewNetwork.Items[i].SubItems[1].Text.ToString();
                        network.Type = lstViewNetwork.Items[i].SubItems[2].Text.ToString();
                        network.Model = lstViewNetwork.Items[i].SubItems[3].Text.ToString();
                        // Column 4 was written from an int in LoadControlData, so the conversion
                        // round-trips. Text in any other format would throw and end the update at
                        // this row.
                        network.Ports = Convert.ToInt32(lstViewNetwork.Items[i].SubItems[4].Text.ToString());
                        network.PortSpeed = lstViewNetwork.Items[i].SubItems[5].Text.ToString();
                        networkScreen.ctrllstNetworkInfoList.UiData.networkInfoList.Add(network);
                    }

                }
                if (networkScreen.ctrltxtPortSpeed.UiData.format == EnumDataFormat.DF_STRING)
                    networkScreen.ctrltxtPortSpeed.UiData.stringData = txtPortSpeed.Text;
                // Ports is written last. For example, an empty txtPorts makes Convert.ToInt32
                // throw a FormatException after every other field has been stored.
                if (networkScreen.ctrltxtPorts.UiData.format == EnumDataFormat.DF_INT)
                    networkScreen.ctrltxtPorts.UiData.intData = Convert.ToInt32(txtPorts.Text.ToString());

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        /// <summary>
        /// All three combo boxes share one refresh path, so a change to any one of them sends the
        /// whole screen's input.
        /// </summary>
        private void cmbDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            OnChangingComboBoxIndex();
        }

        private void cmbType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            OnChangingComboBoxIndex();
        }

        private void cmbModel_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            OnChangingComboBoxIndex();
        }

        private void OnChangingComboBoxIndex()
        {
            try
            {
                // While invalid_event is set, selection changes do not update the model and do not
                // call the UI logic.
                if (invalid_event)
                    return;
                UpdateProject();
                LannoriaForm parentForm = (LannoriaForm)this.MdiParent;
                parentForm.Params.CurrentScreen = EnumScreens.NetworkScreen;
                // Sends OPR_REFRESH after UpdateProject, so the UI logic sees the new combo
                // selection already stored in the model.
                parentForm.Params.Operation = EnumOperations.OPR_REFRESH;
                NetworkScreen networkScreen = (NetworkScreen)Helper.uiScreen;
                if (networkScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE14);
                    return;
                }
                String NodeId = String.Empty;
                NodeId = networkScreen.ctrlhidNodeID.UiData.stringData;
                parentForm.Params.ParentNodeid = String.Empty;
                parentForm.Params.NodeID = NodeId;
                parentForm.CallUILogic();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");

            }
        }

        /// <summary>
        /// The text check runs through a new LannoriaBaseForm instance rather than through this
        /// form.
        /// </summary>
        private void txtName_Leave(object sender, System.EventArgs e)
        {
			LannoriaBaseForm objBase = new LannoriaBaseForm();
            objBase.validate_textControls(txtName);   
            
        }

        /// <summary>
        /// F1 opens the application's help file at the Network topic.
        /// </summary>
        private void NetworkForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, GlobalDefinition.HELP_FILE, System.Windows.Forms.HelpNavigator.Topic, "Network.htm");

        }

        private void txtName_TextChanged(object sender, System.EventArgs e)
        {
            // Limits the name to 25 characters. For example, pasting 30 characters shows the
            // message and keeps the first 25. Setting Text raises this event again, but a length
            // of 25 passes the check, so it runs only once more.
            if(this.txtName.Text.Length > 25)
            {
                MessageBox.Show("Name can have maximum of 25 characters");
				txtName.Text = txtName.Text.Substring(0, 25);
                this.txtName.Focus();
            }
        }
    }
}
