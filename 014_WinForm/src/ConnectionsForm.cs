/*
 * The form lets the user pair a device from the left list with a device from the right list,
 * choose a port on each, and hand that pairing, checked deletions and back/next navigation to the
 * logic layer. Each action writes the current screen and an operation code into the MDI parent's
 * Params and then calls CallUILogic. The screen object in Helper.uiScreen, cast to
 * ConnectionScreen, is the shared state: handlers write port choices and selection flags into it,
 * and LoadControlState and LoadControlData read it back to rebuild the controls. Every port list
 * starts with an automatic entry, so a port list index minus one gives the connector index. Two
 * index fields carry the device selections across the rebuild that follows a Connect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Resources;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;


namespace WinForm
{
	/// <summary>
	/// This class is used for doing  the Connections
	/// </summary>
	public class ConnectionsForm : LannoriaBaseForm
	{
		private Panel ButtonPanel;
		private Label Title;
		private Label lblInfo;
		private LinkLabel lnkDelete;
		private Label lblDeviceList1;
		private ListBox lbDeviceList1;
		private Label lblPort1;
		private ListBox lbPort1;
		private ListBox lbPort2;
		private Label lblPort2;
		private ListBox lbDeviceList2;
		private Label lblDeviceList2;
		private Label lblConnectionList;
		private ColumnHeader ColSelect;
		private ColumnHeader ColDevice1;
		private ColumnHeader ColPort1;
		private ColumnHeader ColDevice2;
		private ColumnHeader ColPort2;
		private Button btnConnect;
		private Button btnBack;
		private Button btnNext;
		private ListView lstViewConnection;
		private Label label1;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private Label label2;
		private Label label3;
		/// <summary>
		/// Left device list index saved by btnConnect_Click and reapplied by LoadControlData after
		/// the list is refilled. The value -1 means nothing is saved; assigning it to SelectedIndex
		/// leaves the list unselected.
		/// </summary>
		private int sourceSelectedIndex = -1;
		/// <summary>
		/// Right device list counterpart of sourceSelectedIndex, with the same meaning for -1.
		/// </summary>
		private int destinationSelectedIndex = -1;

		/// <summary>
		/// Designer component container; Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls, then clears both port selections so neither port list opens with an
		/// item chosen.
		/// </summary>
		public ConnectionsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			((ListControl)lbPort1).SelectedIndex = -1;
			((ListControl)lbPort2).SelectedIndex = -1;
		}

		/// Clean up any resources being used.
		///
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call, not when the
			// finalizer runs.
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
		/// Required method for Windows Form Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ConnectionsForm));
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.lnkDelete = new System.Windows.Forms.LinkLabel();
			this.Title = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblDeviceList1 = new System.Windows.Forms.Label();
			this.lbDeviceList1 = new System.Windows.Forms.ListBox();
			this.lblPort1 = new System.Windows.Forms.Label();
			this.lbPort1 = new System.Windows.Forms.ListBox();
			this.lbPort2 = new System.Windows.Forms.ListBox();
			this.lblPort2 = new System.Windows.Forms.Label();
			this.lbDeviceList2 = new System.Windows.Forms.ListBox();
			this.lblDeviceList2 = new System.Windows.Forms.Label();
			this.lblConnectionList = new System.Windows.Forms.Label();
			this.lstViewConnection = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColDevice1 = new System.Windows.Forms.ColumnHeader();
			this.ColPort1 = new System.Windows.Forms.ColumnHeader();
			this.ColDevice2 = new System.Windows.Forms.ColumnHeader();
			this.ColPort2 = new System.Windows.Forms.ColumnHeader();
			this.btnConnect = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnBack);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Controls.Add(this.lnkDelete);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(632, 40);
			this.ButtonPanel.TabIndex = 0;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(356, 8);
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
			this.btnNext.Location = new System.Drawing.Point(439, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 2;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// lnkDelete
			// 
			this.lnkDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkDelete.Location = new System.Drawing.Point(24, 8);
			this.lnkDelete.Name = "lnkDelete";
			this.lnkDelete.Size = new System.Drawing.Size(96, 16);
			this.lnkDelete.TabIndex = 11;
			this.lnkDelete.TabStop = true;
			this.lnkDelete.Text = "delete connection";
			this.lnkDelete.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDelete_LinkClicked);
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(8, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(616, 23);
			this.Title.TabIndex = 1;
			this.Title.Text = "Connections";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(12, 48);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(608, 48);
			this.lblInfo.TabIndex = 2;
			this.lblInfo.Text = "Establish connections between two components by selecting devices shown in the in" +
				"frastructure/Storage/Devices box and Device box below. Po" +
				"rt lists displayed below the device boxes show available ports for selected dev" +
				"ice and their connection types. Only similar connection types can be connected." +
				" After selecting two components, click on the Connect button. Valid connections" +
				" are shown in the Connection list.";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDeviceList1
			// 
			this.lblDeviceList1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDeviceList1.Location = new System.Drawing.Point(24, 128);
			this.lblDeviceList1.Name = "lblDeviceList1";
			this.lblDeviceList1.Size = new System.Drawing.Size(192, 16);
			this.lblDeviceList1.TabIndex = 3;
			this.lblDeviceList1.Text = "Infrastructure/Storage Devices";
			// 
			// lbDeviceList1
			// 
			this.lbDeviceList1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbDeviceList1.Location = new System.Drawing.Point(24, 144);
			this.lbDeviceList1.Name = "lbDeviceList1";
			this.lbDeviceList1.Size = new System.Drawing.Size(200, 82);
			this.lbDeviceList1.TabIndex = 4;
			this.lbDeviceList1.SelectedIndexChanged += new System.EventHandler(this.lbDeviceList1_SelectedIndexChanged);
			// 
			// lblPort1
			// 
			this.lblPort1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblPort1.Location = new System.Drawing.Point(24, 240);
			this.lblPort1.Name = "lblPort1";
			this.lblPort1.Size = new System.Drawing.Size(88, 16);
			this.lblPort1.TabIndex = 5;
			this.lblPort1.Text = "Port";
			// 
			// lbPort1
			// 
			this.lbPort1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbPort1.Location = new System.Drawing.Point(24, 256);
			this.lbPort1.Name = "lbPort1";
			this.lbPort1.Size = new System.Drawing.Size(200, 56);
			this.lbPort1.TabIndex = 6;
			// 
			// lbPort2
			// 
			this.lbPort2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbPort2.Location = new System.Drawing.Point(416, 256);
			this.lbPort2.Name = "lbPort2";
			this.lbPort2.Size = new System.Drawing.Size(200, 56);
			this.lbPort2.TabIndex = 10;
			// 
			// lblPort2
			// 
			this.lblPort2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblPort2.Location = new System.Drawing.Point(416, 240);
			this.lblPort2.Name = "lblPort2";
			this.lblPort2.Size = new System.Drawing.Size(88, 16);
			this.lblPort2.TabIndex = 9;
			this.lblPort2.Text = "Port";
			// 
			// lbDeviceList2
			// 
			this.lbDeviceList2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lbDeviceList2.Location = new System.Drawing.Point(416, 144);
			this.lbDeviceList2.Name = "lbDeviceList2";
			this.lbDeviceList2.Size = new System.Drawing.Size(200, 82);
			this.lbDeviceList2.TabIndex = 8;
			this.lbDeviceList2.SelectedIndexChanged += new System.EventHandler(this.lbDeviceList2_SelectedIndexChanged);
			// 
			// lblDeviceList2
			// 
			this.lblDeviceList2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDeviceList2.Location = new System.Drawing.Point(416, 128);
			this.lblDeviceList2.Name = "lblDeviceList2";
			this.lblDeviceList2.Size = new System.Drawing.Size(200, 16);
			this.lblDeviceList2.TabIndex = 7;
			this.lblDeviceList2.Text = "Infrastructure/Storage/Server Devices";
			// 
			// lblConnectionList
			// 
			this.lblConnectionList.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblConnectionList.Location = new System.Drawing.Point(24, 320);
			this.lblConnectionList.Name = "lblConnectionList";
			this.lblConnectionList.Size = new System.Drawing.Size(88, 16);
			this.lblConnectionList.TabIndex = 11;
			this.lblConnectionList.Text = "Connection list";
			// 
			// lstViewConnection
			// 
			this.lstViewConnection.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewConnection.CheckBoxes = true;
			this.lstViewConnection.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								this.ColSelect,
																								this.ColDevice1,
																								this.ColPort1,
																								this.ColDevice2,
																								this.ColPort2});
			this.lstViewConnection.FullRowSelect = true;
			this.lstViewConnection.Location = new System.Drawing.Point(24, 336);
			this.lstViewConnection.MultiSelect = false;
			this.lstViewConnection.Name = "lstViewConnection";
			this.lstViewConnection.Size = new System.Drawing.Size(592, 112);
			this.lstViewConnection.TabIndex = 12;
			this.lstViewConnection.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			// 
			// ColDevice1
			// 
			this.ColDevice1.Text = "Device";
			this.ColDevice1.Width = 120;
			// 
			// ColPort1
			// 
			this.ColPort1.Text = "Port";
			// 
			// ColDevice2
			// 
			this.ColDevice2.Text = "Device";
			this.ColDevice2.Width = 120;
			// 
			// ColPort2
			// 
			this.ColPort2.Text = "Port";
			// 
			// btnConnect
			// 
			this.btnConnect.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnConnect.BackColor = System.Drawing.SystemColors.Control;
			this.btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnConnect.Location = new System.Drawing.Point(272, 184);
			this.btnConnect.Name = "btnConnect";
			this.btnConnect.Size = new System.Drawing.Size(88, 24);
			this.btnConnect.TabIndex = 13;
			this.btnConnect.Text = "<< Connect >>";
			this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label1.Location = new System.Drawing.Point(12, 104);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(608, 16);
			this.label1.TabIndex = 14;
			this.label1.Text = "Tape solution shown in the device boxes is a place holder used by the sizing engi" +
				"ne in determining actual tape products. ";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.groupBox1.Location = new System.Drawing.Point(16, 120);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(216, 200);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.groupBox2.Location = new System.Drawing.Point(408, 120);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(216, 200);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label2.Location = new System.Drawing.Point(360, 184);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(56, 23);
			this.label2.TabIndex = 17;
			this.label2.Text = "___________";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label3.Location = new System.Drawing.Point(224, 184);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 23);
			this.label3.TabIndex = 18;
			this.label3.Text = "___________";
			// 
			// ConnectionsForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(632, 492);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnConnect);
			this.Controls.Add(this.lstViewConnection);
			this.Controls.Add(this.lblConnectionList);
			this.Controls.Add(this.lbPort2);
			this.Controls.Add(this.lblPort2);
			this.Controls.Add(this.lbDeviceList2);
			this.Controls.Add(this.lblDeviceList2);
			this.Controls.Add(this.lbPort1);
			this.Controls.Add(this.lblPort1);
			this.Controls.Add(this.lbDeviceList1);
			this.Controls.Add(this.lblDeviceList1);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label3);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ConnectionsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ConnectionsForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ConnectionsForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// To go to the previous form and display connections form 
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If MdiParent is null, the cast yields null and the Params access below throws.
				// The catch block reports that exception.
				LannoriaForm parent = (LannoriaForm)this.MdiParent;
				// Params are written before the screen check, so they stay set even when the
				// method returns early for a null screen.
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.ConnectionScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_BACK;
				// A null screen shows ERR_MESSAGE17. A screen of another type makes this cast
				// throw, and the catch block reports it.
				ConnectionScreen uiScreen = (ConnectionScreen)Helper.uiScreen;
				if (null == uiScreen)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
					return;
				}
				string strErrorMessage = string.Empty;

				string selectedItem = string.Empty;

				// Navigation targets no node, so both node ids are sent as empty strings.
				parent.Params.ParentNodeid = string.Empty;
				parent.Params.NodeID = selectedItem;
				parent.CallUILogic();
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		/// <summary>
		/// To go to the next form and display connections form 
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				LannoriaForm parent = (LannoriaForm)this.MdiParent;
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.ConnectionScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEXT;
				// Same null-screen guard as Back_Click. Here the screen is also needed after the
				// call, to read its error text.
				ConnectionScreen uiScreen = (ConnectionScreen)Helper.uiScreen;
				if (null == uiScreen)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
					return;
				}
				string selectedItem = string.Empty;

				parent.Params.ParentNodeid = string.Empty;
				parent.Params.NodeID = selectedItem;
				parent.CallUILogic();
				// The logic layer reports failure through ctrlstrErrorMessage. After the call, any
				// non-empty text is shown to the user.
				if (uiScreen.ctrlstrErrorMessage.UiData.stringData != string.Empty)
				{
					MessageBox.Show(uiScreen.ctrlstrErrorMessage.UiData.stringData, Application.ProductName);
					strErrorMessage = string.Empty;				
				}
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}
		private void ConnectionsForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				LannoriaForm parent = (LannoriaForm)this.MdiParent;
				// The form fills the MDI client area. The maximize and minimize boxes stay off, as
				// the designer set them.
				this.WindowState = FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ResumeLayout();
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		/// <summary>
		/// Maps the logic-layer state of three screen controls onto the two device lists and the
		/// connection list through the base EnableState. The port lists and buttons are not touched
		/// here.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
			ConnectionScreen ConnectionScr = (ConnectionScreen)Helper.uiScreen;
			if (null == ConnectionScr)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
				return;
			}

				EnableState(lbDeviceList1, ConnectionScr.ctrllstInfrastructure.uiState.state);
				EnableState(lbDeviceList2, ConnectionScr.ctrllstDevice.uiState.state);
				EnableState(lstViewConnection, ConnectionScr.ctrllstConnection.uiState.state);
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		/// <summary>
		/// Rebuilds all data in a fixed order: title, left devices, right devices, connect
		/// enablement, ports for the current selections, then connection rows. The port step reads
		/// lbDeviceList SelectedIndex, so it relies on the selections restored just before it.
		/// </summary>
		internal override void LoadControlData()
		{
		try
		{
			ConnectionScreen ConnectionScr = (ConnectionScreen)Helper.uiScreen;
			if (null == ConnectionScr)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
				return;
			}
			((Label)this.Title).Text = ConnectionScr.ctrltxtScreenTitle.UiData.stringData;

			//Update dropdownlist1
			int nodeInfoMapCount = ConnectionScr.ctrllstInfrastructure.UiData.NodeInfoMap.Count;
			// Clearing the items also drops the selection. Assigning SelectedIndex afterwards
			// raises SelectedIndexChanged, which fills lbPort1 once; the port block further down
			// rebuilds it again.
			lbDeviceList1.Items.Clear();

			foreach (NodeInfo info in ConnectionScr.ctrllstInfrastructure.UiData.NodeInfoMap)
			{
				lbDeviceList1.Items.Add(info.nodeName);
			}
			if (lbDeviceList1.Items.Count > 0)
			{
				// Example: the saved index is 3 and the refilled list has 2 items. The field
				// resets to 0, but nothing is selected in this pass. A saved index of 1 with 2
				// items selects the second device.
				if (sourceSelectedIndex >= lbDeviceList1.Items.Count)
				{
					sourceSelectedIndex = 0;
				}
				else
				{
					lbDeviceList1.SelectedIndex = sourceSelectedIndex;
				}
			}

			//Update dropdownlist2
			int tempNodeInfoMapCount = ConnectionScr.ctrllstDevice.UiData.NodeInfoMap.Count;
			lbDeviceList2.Items.Clear();
			foreach (NodeInfo info in ConnectionScr.ctrllstDevice.UiData.NodeInfoMap)
			{
				lbDeviceList2.Items.Add(info.nodeName);
			}

			if (lbDeviceList2.Items.Count > 0)
			{
				if (destinationSelectedIndex >= lbDeviceList2.Items.Count)
				{
					destinationSelectedIndex = 0;
				}
				else
				{
					lbDeviceList2.SelectedIndex = destinationSelectedIndex;
				}
			}


			// Connect is enabled only when both device maps hold entries. The port check further
			// down can still overwrite this.
			if (nodeInfoMapCount == 0 || tempNodeInfoMapCount == 0)
			{
				btnConnect.Enabled = false;
			}
			else
			{
				btnConnect.Enabled = true;
			}

			//Get device1 ports based on selected index
			NodeInfo nodeInfo1 = ConnectionScr.ctrllstInfrastructure.UiData.NodeInfoMap[lbDeviceList1.SelectedIndex];
			// The ports shown are those of the NodeInfoMap entry at the left list's current
			// SelectedIndex.
			lbPort1.Items.Clear();
			// The automatic entry always sits at index 0, so connector k appears at index k+1.
			// btnConnect_Click subtracts one to recover k.
			lbPort1.Items.Add(GlobalDefinition.DATA_AUTOMATIC);
			int connectorCount;
			int x;
			if (null != nodeInfo1)
			{
				connectorCount = nodeInfo1.Connectors.Count;
				// Both branches add the connectors in map order. Example: connectors A and B give
				// the items [automatic, A, B].
				if (1 == connectorCount)
				{
					lbPort1.Items.Add(nodeInfo1.Connectors[0].ToString());
				}
				else
				{
					for(x = 0; x < connectorCount; x++)
						lbPort1.Items.Add(nodeInfo1.Connectors[x].ToString());
				}
				
			}
			// This always holds because the automatic entry was added, so the default choice is
			// automatic.
			if (lbPort1.Items.Count > 0)
			{
				lbPort1.SelectedIndex = 0;
			}

			//Get device2 ports based on selected index
			NodeInfo nodeInfo2 = ConnectionScr.ctrllstDevice.UiData.NodeInfoMap[lbDeviceList2.SelectedIndex];
			lbPort2.Items.Clear();
			lbPort2.Items.Add(GlobalDefinition.DATA_AUTOMATIC);
			int x1;
			if (null != nodeInfo2)
			{
				connectorCount = nodeInfo2.Connectors.Count;
				if (1 == connectorCount)
				{
					lbPort2.Items.Add(nodeInfo2.Connectors[0].ToString());
				}
				else
				{
					for(x1 = 0; x1 < connectorCount; x1++)
						lbPort2.Items.Add(nodeInfo2.Connectors[x1].ToString());
				}
			}
			if (lbPort2.Items.Count > 0)
			{
				lbPort2.SelectedIndex = 0;
			}
			// Connect is disabled when either side holds only the automatic entry, meaning that
			// device has no connectors. Example: a left device with zero connectors gives lbPort1
			// one item, so Connect is disabled even if the right side has ports.
			if ((lbPort1.Items.Count == 1 && lbPort1.SelectedItem.Equals(GlobalDefinition.DATA_AUTOMATIC)) || (lbPort2.Items.Count == 1 && lbPort2.SelectedItem.Equals(GlobalDefinition.DATA_AUTOMATIC)))
			{
				btnConnect.Enabled = false;
			}
			else
			{
				btnConnect.Enabled = true;
			}
			// The connection rows are rebuilt from ConnectionMap. Each row keeps its Connection in
			// Tag so lnkDelete_LinkClicked can flag it.
			int connectionMapCount = ConnectionScr.ctrllstConnection.UiData.ConnectionMap.Count;
			lstViewConnection.Items.Clear();
			string connector1 = string.Empty;
			string connector2 = string.Empty;
			foreach(Connection connection in ConnectionScr.ctrllstConnection.UiData.ConnectionMap)
			{
				connector1 = string.Empty;
				connector2 = string.Empty;

				// A port equal to AUTOMATIC_PORT is shown as the DATA_AUTO text; any other port
				// shows its connector's Type.
				if (connection.SourceNodePort == GlobalDefinition.AUTOMATIC_PORT)
					connector1 = GlobalDefinition.DATA_AUTO;
				else
					connector1 = connection.sourceConnector.Type.ToString();
				
					
				if (connection.DestNodePort == GlobalDefinition.AUTOMATIC_PORT)
					connector2 = GlobalDefinition.DATA_AUTO;
				else
					connector2 = connection.descConnector.Type.ToString();

				//	 ["Select" , "Device1" , "Port" , "Device2" , "Port" ];
				string[] str = new string[5]{string.Empty,connection.SourceNodeName , connector1 , connection.DestNodeName , connector2};
				// The first cell is empty because the Select column only carries the row's
				// checkbox.
				ListViewItem lvItem = new ListViewItem(str, 0);
				lvItem.Tag = connection;
				lstViewConnection.Items.Add(lvItem);
			}
			SetControlsState(lstViewConnection, null, null, btnNext);
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		/// <summary>
		/// To set the Port details to devicelist1 and devicelist2 and also to check the connection
		/// </summary>
		private void btnConnect_Click(object sender, System.EventArgs e)
		{
			try
			{
				ConnectionScreen uiScreen = (ConnectionScreen)Helper.uiScreen;
				if (null == uiScreen)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
					return;
				}
				int tmpPort = 0;
				// Example: lbPort1 holds [automatic, A, B] with B selected at index 2, so tmpPort
				// becomes 1, the connector index of B. Choosing automatic sends AUTOMATIC_PORT
				// instead.
				if (lbPort1.SelectedItem.ToString().Equals(GlobalDefinition.DATA_AUTOMATIC))
				{
					tmpPort = GlobalDefinition.AUTOMATIC_PORT;
				}
				else
				{
					tmpPort = Convert.ToInt32(lbPort1.SelectedIndex);
					tmpPort = tmpPort - 1;
				}

				/**************Updating Information***************************/
				uiScreen.ctrllstInfrastructure.UiData.NodeInfoMap[lbDeviceList1.SelectedIndex].selectedPort = tmpPort;
				// Both chosen nodes get a port and IsSelected = true before the OPR_NEW call.
				// Those flags tell the logic layer which nodes to connect.
				uiScreen.ctrllstInfrastructure.UiData.NodeInfoMap[lbDeviceList1.SelectedIndex].IsSelected = true;
				

				
				if (lbPort2.SelectedItem.ToString().Equals(GlobalDefinition.DATA_AUTOMATIC))
				{
					tmpPort = GlobalDefinition.AUTOMATIC_PORT;
				}
				else
				{
					tmpPort = Convert.ToInt32(lbPort2.SelectedIndex);
					tmpPort = tmpPort - 1;
				}
				uiScreen.ctrllstDevice.UiData.NodeInfoMap[lbDeviceList2.SelectedIndex].selectedPort = tmpPort;
				uiScreen.ctrllstDevice.UiData.NodeInfoMap[lbDeviceList2.SelectedIndex].IsSelected = true;

				// The selections are saved so LoadControlData can reselect the same devices after
				// the logic layer refreshes the lists.
				sourceSelectedIndex = lbDeviceList1.SelectedIndex;
				destinationSelectedIndex = lbDeviceList2.SelectedIndex;

				LannoriaForm parent = (LannoriaForm)this.MdiParent;
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.ConnectionScreen;
				// OPR_NEW asks the logic layer to create a connection from the flagged nodes and
				// their selected ports.
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEW;
				string selectedItem = string.Empty;

				parent.Params.ParentNodeid = string.Empty;
				parent.Params.NodeID = selectedItem;
				parent.CallUILogic();
				// A non-empty error string after the call is shown to the user; an empty string
				// means no message is displayed.
				if (uiScreen.ctrlstrErrorMessage.UiData.stringData != string.Empty)
				{
					MessageBox.Show(uiScreen.ctrlstrErrorMessage.UiData.stringData, Application.ProductName);
					strErrorMessage = string.Empty;				
				}				
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		private void UpdateProject()
		{try
			{
			ConnectionScreen uiScreen = (ConnectionScreen)Helper.uiScreen;
			if (null == uiScreen)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
				return;
			}
/**************Updating Information***************************/
			int tmpPort = Convert.ToInt32(lbPort1.SelectedItem);
			// Unlike btnConnect_Click, the port here is the parsed text of the selected item, not
			// its index minus one. A non-numeric item makes Convert.ToInt32 throw, and the catch
			// below reports it.
			uiScreen.ctrllstInfrastructure.UiData.NodeInfoMap[lbDeviceList1.SelectedIndex].selectedPort = tmpPort;
			uiScreen.ctrllstInfrastructure.UiData.NodeInfoMap[lbDeviceList1.SelectedIndex].IsSelected = true;

			tmpPort = Convert.ToInt32(lbPort2.SelectedItem);
			uiScreen.ctrllstDevice.UiData.NodeInfoMap[lbDeviceList2.SelectedIndex].selectedPort = tmpPort;
			uiScreen.ctrllstDevice.UiData.NodeInfoMap[lbDeviceList2.SelectedIndex].IsSelected = true;

			LannoriaForm parent = (LannoriaForm)this.MdiParent;
			parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.ConnectionScreen;
			// OPR_REFRESH is sent in place of OPR_NEW, with the same flagged nodes.
			parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_REFRESH;
			string selectedItem = string.Empty;

			parent.Params.ParentNodeid = string.Empty;
			parent.Params.NodeID = selectedItem;
			parent.CallUILogic();
			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		/// <summary>
		/// To Delete the checked connections
		/// </summary>
		private void lnkDelete_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ConnectionScreen uiScreen = (ConnectionScreen)Helper.uiScreen;
			if (null == uiScreen)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
				return;
			}

			int count = lstViewConnection.CheckedIndices.Count;

			// With no rows checked, a message is shown, but execution continues and OPR_DELETE is
			// still sent with no connection flagged.
			if(count <= 0)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE1, Application.ProductName);
			}
			for(int index= 0;index < count; index++ )
			{
				// A CheckedIndices entry is a row index into Items. The row's Tag holds the
				// Connection stored by LoadControlData, and setting IsSelected marks it for the
				// delete operation.
				int lastSelectedIndex = lstViewConnection.CheckedIndices[index];
				Connection connection = (Connection) lstViewConnection.Items[lastSelectedIndex].Tag;
				connection.IsSelected = true;
			}

			LannoriaForm parent = (LannoriaForm)this.MdiParent;
			parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.ConnectionScreen;
			parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_DELETE;
			string strErrorMessage = string.Empty;
			string selectedItem = string.Empty;

			parent.Params.ParentNodeid = string.Empty;
			parent.Params.NodeID = selectedItem;
			// No error text is read back after the delete call, unlike Next and Connect.
			parent.CallUILogic();
			
		}

		/// <summary>
		/// Displaying the ports of the selected device
		/// </summary>
		private void lbDeviceList1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		try
			{
			ConnectionScreen uiScreen = (ConnectionScreen)Helper.uiScreen;
			if (null == uiScreen)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
				return;
			}
			// Fills lbPort1 the same way LoadControlData does, but only for the left device just
			// selected. Connect enablement is then rechecked against the right port list as it
			// currently stands.
			NodeInfo selectedNodeInfo = uiScreen.ctrllstInfrastructure.UiData.NodeInfoMap[lbDeviceList1.SelectedIndex];
			lbPort1.Items.Clear();
			lbPort1.Items.Add(GlobalDefinition.DATA_AUTOMATIC);
			int connectorCount = selectedNodeInfo.Connectors.Count;
			if (1 == connectorCount)
			{
				lbPort1.Items.Add(selectedNodeInfo.Connectors[0].ToString());
			}
			else
			{
				for(int x = 0; x < selectedNodeInfo.Connectors.Count; x++)
					lbPort1.Items.Add(selectedNodeInfo.Connectors[x].ToString());
			}
			// Selecting index 0 makes SelectedItem non-null before the Equals check that follows.
			lbPort1.SelectedIndex = 0;
			if ((lbPort1.Items.Count == 1 && lbPort1.SelectedItem.Equals(GlobalDefinition.DATA_AUTOMATIC)) || (lbPort2.Items.Count == 1 && lbPort2.SelectedItem.Equals(GlobalDefinition.DATA_AUTOMATIC)))
			{
				btnConnect.Enabled = false;
			}
			else
			{
				btnConnect.Enabled = true;
			}

			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		/// <summary>
		/// Mirrors lbDeviceList1_SelectedIndexChanged for the right device list and lbPort2,
		/// rechecking Connect against the left port list.
		/// </summary>
		private void lbDeviceList2_SelectedIndexChanged(object sender, System.EventArgs e)
		{try
			{
			ConnectionScreen uiScreen = (ConnectionScreen)Helper.uiScreen;
			if (null == uiScreen)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE17, Application.ProductName);
				return;
			}
			NodeInfo selectedNodeInfo = uiScreen.ctrllstDevice.UiData.NodeInfoMap[lbDeviceList2.SelectedIndex];
			lbPort2.Items.Clear();
			lbPort2.Items.Add(GlobalDefinition.DATA_AUTOMATIC);
			int connectorCount = selectedNodeInfo.connectorList.Count;
			if (1 == connectorCount)
			{
				lbPort2.Items.Add(selectedNodeInfo.Connectors[0].ToString());
			}
			else
			{
				for(int x = 0; x < selectedNodeInfo.connectorList.Count; x++)
					lbPort2.Items.Add(selectedNodeInfo.Connectors[x].ToString());
			}
			lbPort2.SelectedIndex = 0;
			if ((lbPort1.Items.Count == 1 && lbPort1.SelectedItem.Equals(GlobalDefinition.DATA_AUTOMATIC)) || (lbPort2.Items.Count == 1 && lbPort2.SelectedItem.Equals(GlobalDefinition.DATA_AUTOMATIC)))
			{
				btnConnect.Enabled = false;
			}
			else
			{
				btnConnect.Enabled = true;
			}

			}
			catch(Exception Ex)
			{
				MessageBox.Show("Error Message : " + Ex.Message , "Error Message");
			}
		}

		private void ConnectionsForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// HelpRequested fires when the user presses F1 on the form. It opens the
			// Connections.htm topic in the file named by HELP_FILE.
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Connections.htm");
		}		
	}
}
