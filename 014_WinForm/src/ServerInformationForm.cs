/*
 * Shows the server details step of a wizard inside an MDI parent and keeps its controls in step
 * with a ServerScreen model read from Helper.uiScreen. LoadControlData and LoadControlState copy
 * values and enabled states from that model into the controls, and UpdateProject copies the values
 * back. Back, Next and a new selection in four of the lists each save through UpdateProject, then
 * set the parent's Params and call CallUILogic to move on or refresh. The invalid_event flag is
 * raised while values are copied, so list changes made by code do not start another refresh. The
 * available PCI slot count is worked out as maximum minus occupied when data loads and when the
 * occupied box loses focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
namespace WinForm
{
	public class ServerInformationForm : LannoriaBaseForm
	{
		#region Class-Level Declarations
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblServerName;
		private System.Windows.Forms.Label lblServerModel;
		private System.Windows.Forms.Label lblModelName;
		private System.Windows.Forms.Label lblOperatingSystem;
		private System.Windows.Forms.Label lblDiskController;
		private System.Windows.Forms.Label lblMaximumSlots;
		private System.Windows.Forms.TextBox txtServerName;
		private System.Windows.Forms.ComboBox cmbServerModel;
		private System.Windows.Forms.ComboBox cmbModelName;
		private System.Windows.Forms.ComboBox cmbOperatingSystem;
		private System.Windows.Forms.ComboBox cmbDiskController;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label lblOccPCISlots;
		/// <summary>
		/// Disabled in the designer, as is txtAvailableSlots, so the occupied count is the only
		/// slot box the user can type in.
		/// </summary>
		private System.Windows.Forms.TextBox txtMaxPCISlots;
		private System.Windows.Forms.TextBox txtOccPCISlots;
		private System.Windows.Forms.TextBox txtAvailableSlots;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Unlike the other four lists, this one has no SelectedIndexChanged handler, so a new
		/// selection here is stored only on the next save and does not refresh the screen.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbDiskConfig;
		private System.Windows.Forms.Label lblDiskConfiguration;
		/// <summary>
		/// Set by the KeyDown handler and read by the KeyPress handler for the same keystroke,
		/// because KeyDown fires first and KeyPress is the event that can suppress the character.
		/// </summary>
		private bool nonNumberEntered;
		#endregion
		#region Constructor, Destructor & Other Initializations
		public ServerInformationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The lists start with no selection; LoadControlData fills them and sets their
			// selections.
			cmbDiskController.SelectedIndex=-1;
			cmbModelName.SelectedIndex=-1;
			cmbOperatingSystem.SelectedIndex=-1;
			cmbServerModel.SelectedIndex=-1;
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not on finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ServerInformationForm));
			this.Title = new System.Windows.Forms.Label();
			this.lblServerName = new System.Windows.Forms.Label();
			this.lblServerModel = new System.Windows.Forms.Label();
			this.lblModelName = new System.Windows.Forms.Label();
			this.lblOperatingSystem = new System.Windows.Forms.Label();
			this.lblDiskController = new System.Windows.Forms.Label();
			this.lblMaximumSlots = new System.Windows.Forms.Label();
			this.txtServerName = new System.Windows.Forms.TextBox();
			this.cmbServerModel = new System.Windows.Forms.ComboBox();
			this.cmbModelName = new System.Windows.Forms.ComboBox();
			this.cmbOperatingSystem = new System.Windows.Forms.ComboBox();
			this.cmbDiskController = new System.Windows.Forms.ComboBox();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.lblInfo = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblOccPCISlots = new System.Windows.Forms.Label();
			this.txtMaxPCISlots = new System.Windows.Forms.TextBox();
			this.txtOccPCISlots = new System.Windows.Forms.TextBox();
			this.txtAvailableSlots = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cmbDiskConfig = new System.Windows.Forms.ComboBox();
			this.lblDiskConfiguration = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 8);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 9;
			this.Title.Text = "Server Information";
			// 
			// lblServerName
			// 
			this.lblServerName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblServerName.Location = new System.Drawing.Point(48, 88);
			this.lblServerName.Name = "lblServerName";
			this.lblServerName.Size = new System.Drawing.Size(104, 16);
			this.lblServerName.TabIndex = 11;
			this.lblServerName.Text = "Server Name";
			// 
			// lblServerModel
			// 
			this.lblServerModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblServerModel.Location = new System.Drawing.Point(48, 128);
			this.lblServerModel.Name = "lblServerModel";
			this.lblServerModel.Size = new System.Drawing.Size(104, 16);
			this.lblServerModel.TabIndex = 12;
			this.lblServerModel.Text = "Server Family";
			// 
			// lblModelName
			// 
			this.lblModelName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblModelName.Location = new System.Drawing.Point(48, 160);
			this.lblModelName.Name = "lblModelName";
			this.lblModelName.Size = new System.Drawing.Size(104, 16);
			this.lblModelName.TabIndex = 13;
			this.lblModelName.Text = "Server Model";
			// 
			// lblOperatingSystem
			// 
			this.lblOperatingSystem.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblOperatingSystem.Location = new System.Drawing.Point(48, 200);
			this.lblOperatingSystem.Name = "lblOperatingSystem";
			this.lblOperatingSystem.Size = new System.Drawing.Size(104, 16);
			this.lblOperatingSystem.TabIndex = 14;
			this.lblOperatingSystem.Text = "Operating System";
			// 
			// lblDiskController
			// 
			this.lblDiskController.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDiskController.Location = new System.Drawing.Point(48, 226);
			this.lblDiskController.Name = "lblDiskController";
			this.lblDiskController.Size = new System.Drawing.Size(88, 32);
			this.lblDiskController.TabIndex = 15;
			this.lblDiskController.Text = "Integrated Disk Controller";
			// 
			// lblMaximumSlots
			// 
			this.lblMaximumSlots.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMaximumSlots.Location = new System.Drawing.Point(192, 328);
			this.lblMaximumSlots.Name = "lblMaximumSlots";
			this.lblMaximumSlots.Size = new System.Drawing.Size(56, 16);
			this.lblMaximumSlots.TabIndex = 17;
			this.lblMaximumSlots.Text = "Maximum";
			// 
			// txtServerName
			// 
			this.txtServerName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtServerName.Location = new System.Drawing.Point(168, 88);
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new System.Drawing.Size(368, 20);
			this.txtServerName.TabIndex = 0;
			this.txtServerName.Text = "";
			this.txtServerName.TextChanged += new System.EventHandler(this.txtServerName_TextChanged);
			this.txtServerName.Leave += new System.EventHandler(this.txtServerName_Leave);
			// 
			// cmbServerModel
			// 
			this.cmbServerModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbServerModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServerModel.Location = new System.Drawing.Point(168, 120);
			this.cmbServerModel.Name = "cmbServerModel";
			this.cmbServerModel.Size = new System.Drawing.Size(368, 21);
			this.cmbServerModel.TabIndex = 1;
			this.cmbServerModel.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			// 
			// cmbModelName
			// 
			this.cmbModelName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbModelName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModelName.Location = new System.Drawing.Point(168, 160);
			this.cmbModelName.Name = "cmbModelName";
			this.cmbModelName.Size = new System.Drawing.Size(368, 21);
			this.cmbModelName.TabIndex = 2;
			this.cmbModelName.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			// 
			// cmbOperatingSystem
			// 
			this.cmbOperatingSystem.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbOperatingSystem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbOperatingSystem.Location = new System.Drawing.Point(168, 192);
			this.cmbOperatingSystem.Name = "cmbOperatingSystem";
			this.cmbOperatingSystem.Size = new System.Drawing.Size(368, 21);
			this.cmbOperatingSystem.TabIndex = 3;
			this.cmbOperatingSystem.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			// 
			// cmbDiskController
			// 
			this.cmbDiskController.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbDiskController.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDiskController.Location = new System.Drawing.Point(168, 232);
			this.cmbDiskController.Name = "cmbDiskController";
			this.cmbDiskController.Size = new System.Drawing.Size(368, 21);
			this.cmbDiskController.TabIndex = 4;
			this.cmbDiskController.SelectedIndexChanged += new System.EventHandler(this.Combo_SelectedIndexChanged);
			// 
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnBack.Location = new System.Drawing.Point(338, 12);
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
			this.btnNext.Location = new System.Drawing.Point(419, 12);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Controls.Add(this.btnBack);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 8;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(48, 56);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(488, 23);
			this.lblInfo.TabIndex = 10;
			this.lblInfo.Text = "Provide the following details about your server\'s configuration";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label1.Location = new System.Drawing.Point(424, 328);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 19;
			this.label1.Text = "Available";
			// 
			// lblOccPCISlots
			// 
			this.lblOccPCISlots.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblOccPCISlots.Location = new System.Drawing.Point(312, 328);
			this.lblOccPCISlots.Name = "lblOccPCISlots";
			this.lblOccPCISlots.Size = new System.Drawing.Size(56, 16);
			this.lblOccPCISlots.TabIndex = 18;
			this.lblOccPCISlots.Text = "Occupied";
			// 
			// txtMaxPCISlots
			// 
			this.txtMaxPCISlots.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtMaxPCISlots.Enabled = false;
			this.txtMaxPCISlots.Location = new System.Drawing.Point(248, 328);
			this.txtMaxPCISlots.Name = "txtMaxPCISlots";
			this.txtMaxPCISlots.Size = new System.Drawing.Size(56, 20);
			this.txtMaxPCISlots.TabIndex = 5;
			this.txtMaxPCISlots.Text = "";
			// 
			// txtOccPCISlots
			// 
			this.txtOccPCISlots.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtOccPCISlots.Location = new System.Drawing.Point(368, 328);
			this.txtOccPCISlots.Name = "txtOccPCISlots";
			this.txtOccPCISlots.Size = new System.Drawing.Size(56, 20);
			this.txtOccPCISlots.TabIndex = 6;
			this.txtOccPCISlots.Text = "";
			this.txtOccPCISlots.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtOccPCISlots_KeyDown);
			this.txtOccPCISlots.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOccPCISlots_KeyPress);
			this.txtOccPCISlots.Leave += new System.EventHandler(this.txtOccPCISlots_Leave);
			// 
			// txtAvailableSlots
			// 
			this.txtAvailableSlots.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtAvailableSlots.Enabled = false;
			this.txtAvailableSlots.Location = new System.Drawing.Point(480, 328);
			this.txtAvailableSlots.Name = "txtAvailableSlots";
			this.txtAvailableSlots.Size = new System.Drawing.Size(56, 20);
			this.txtAvailableSlots.TabIndex = 7;
			this.txtAvailableSlots.Text = "";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label2.Location = new System.Drawing.Point(72, 328);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 16);
			this.label2.TabIndex = 16;
			this.label2.Text = "PCI Slots ";
			// 
			// cmbDiskConfig
			// 
			this.cmbDiskConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbDiskConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDiskConfig.Location = new System.Drawing.Point(168, 272);
			this.cmbDiskConfig.Name = "cmbDiskConfig";
			this.cmbDiskConfig.Size = new System.Drawing.Size(368, 21);
			this.cmbDiskConfig.TabIndex = 20;
			// 
			// lblDiskConfiguration
			// 
			this.lblDiskConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDiskConfiguration.Location = new System.Drawing.Point(48, 280);
			this.lblDiskConfiguration.Name = "lblDiskConfiguration";
			this.lblDiskConfiguration.Size = new System.Drawing.Size(104, 16);
			this.lblDiskConfiguration.TabIndex = 21;
			this.lblDiskConfiguration.Text = "Disk Configuration";
			// 
			// ServerInformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.cmbDiskConfig);
			this.Controls.Add(this.lblDiskConfiguration);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtAvailableSlots);
			this.Controls.Add(this.txtOccPCISlots);
			this.Controls.Add(this.txtMaxPCISlots);
			this.Controls.Add(this.txtServerName);
			this.Controls.Add(this.lblOccPCISlots);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.cmbDiskController);
			this.Controls.Add(this.cmbOperatingSystem);
			this.Controls.Add(this.cmbModelName);
			this.Controls.Add(this.cmbServerModel);
			this.Controls.Add(this.lblMaximumSlots);
			this.Controls.Add(this.lblDiskController);
			this.Controls.Add(this.lblOperatingSystem);
			this.Controls.Add(this.lblModelName);
			this.Controls.Add(this.lblServerModel);
			this.Controls.Add(this.lblServerName);
			this.Controls.Add(this.Title);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ServerInformationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ServerInformationForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ServerInformationForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		/// <summary>
		/// Saves the current values without validating them, then asks the UI logic to go back from
		/// the server screen. If a slot box holds non-numeric text, UpdateProject reports the
		/// conversion error itself and returns, and the back move still goes ahead.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();
				LannoriaForm objMDIParent = (LannoriaForm)this.MdiParent;
				objMDIParent.Params.CurrentScreen=EnumScreens.ServerScreen;
				objMDIParent.Params.Operation=EnumOperations.OPR_BACK;
				ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
				if(objServerScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
					return;
				}
				// Unlike Next and refresh, Back clears the parent node ID and leaves NodeID as it
				// was.
				objMDIParent.Params.ParentNodeid=string.Empty;
				objMDIParent.CallUILogic();
			}
			catch(Exception ex)
			{
				// Any exception, including a failed cast of MdiParent or a null parent, ends up in
				// this message box instead of propagating.
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}
		private void Next_Click(object sender, System.EventArgs e)
		{	
			try
			{
				// Nothing is saved and no navigation happens when validation fails;
				// ValidateControlData has already put focus on the bad box.
				if(!ValidateControlData())
				{
					return;
				}
				UpdateProject();
				LannoriaForm objMDIParent = (LannoriaForm)this.MdiParent;
				objMDIParent.Params.CurrentScreen=EnumScreens.ServerScreen;
				objMDIParent.Params.Operation=EnumOperations.OPR_NEXT;
				ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
				if(objServerScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
					return;
				}
				objMDIParent.Params.ParentNodeid=string.Empty;
				// The node ID for the next step comes from the server data held by the screen
				// model.
				objMDIParent.Params.NodeID=objServerScreen.ServerData.datactrNodeIDUiData.stringData;
				objMDIParent.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Checks the three slot boxes in order and stops at the first failure, focusing that box.
		/// Occupied and available must each be whole numbers from
		/// GlobalDefinition.MIN_ANNUAL_GROWTH up to the maximum. For example, with a maximum of 6,
		/// an occupied count of 7 fails. Available is checked only against that range, not against
		/// maximum minus occupied.
		/// </summary>
		private bool ValidateControlData()
		{
			bool pass=Helper.CheckForInt(txtMaxPCISlots.Text.ToString());
			if(pass==false) 
			{
				txtMaxPCISlots.Focus();
				return false;
			}
			pass=Helper.CheckForInt(txtOccPCISlots.Text.ToString());
			if(pass==false) 
			{
				txtOccPCISlots.Focus();
				return false;
			}
			
			// Safe to convert here because both texts have just passed CheckForInt.
			int intTotalSlots = Convert.ToInt32(txtMaxPCISlots.Text.ToString());
			int currPCISlots = Convert.ToInt32(txtOccPCISlots.Text.ToString());
			if(currPCISlots < GlobalDefinition.MIN_ANNUAL_GROWTH || currPCISlots > intTotalSlots)
			{
				MessageBox.Show(GlobalDefinition.ERR_OCC_PCI_SLOTS_COUNT);
				txtOccPCISlots.Focus();
				return false;
			}
			pass=Helper.CheckForInt(txtAvailableSlots.Text.ToString());
			if(pass==false) 
			{
				txtAvailableSlots.Focus();
				return false;
			}
			// The variable is reused for the available count, which is compared against the same
			// bounds as the occupied count.
			currPCISlots = Convert.ToInt32(txtAvailableSlots.Text.ToString());
			if(currPCISlots < GlobalDefinition.MIN_ANNUAL_GROWTH || currPCISlots > intTotalSlots)
			{
				MessageBox.Show(GlobalDefinition.ERR_VALID_AVAIL_PCI);
				txtAvailableSlots.Focus();
				return false;
			}
			return true;
		}
		
		private void ServerInformationForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Maximizes the form inside the MDI parent and turns off the maximize and minimize
				// buttons.
				this.SuspendLayout();
				LannoriaForm objMDIParent = (LannoriaForm)this.MdiParent;
				this.WindowState = FormWindowState.Maximized;
				this.MaximizeBox=false;
				this.MinimizeBox=false;
				this.ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Applies the model's UI state to the name box and the family, model, operating system and
		/// disk controller lists through EnableState. The slot boxes and the disk configuration
		/// list keep their designer settings.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
				if(objServerScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
					return;
				}
				EnableState(txtServerName,objServerScreen.ctrlServerName.uiState.state);
				EnableState(cmbServerModel,objServerScreen.ctrlServerModel.uiState.state);
				EnableState(cmbModelName,objServerScreen.ctrlModelName.uiState.state);
				EnableState(cmbOperatingSystem,objServerScreen.ctrlOS.uiState.state);
				EnableState(cmbDiskController,objServerScreen.ctrlDiskController.uiState.state);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Fills each control only when the model field has the format the control expects. A field
		/// in any other format leaves its control unchanged.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				// Suppresses Combo_SelectedIndexChanged while the lists are cleared and refilled,
				// so loading does not save and re-run the UI logic. The finally block clears the
				// flag even after an error.
				invalid_event = true;
				ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
				if(objServerScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
					return;
				}
				Title.Text=objServerScreen.ctrltxtScreenTitle.UiData.stringData;
				if(objServerScreen.ctrlServerName.UiData.format==EnumDataFormat.DF_STRING)
				{
					txtServerName.Text=objServerScreen.ctrlServerName.UiData.stringData.ToString();
				}
				if(objServerScreen.ctrlServerModel.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					int count=objServerScreen.ctrlServerModel.UiData.drpdwnLstData.Items.Count;
					cmbServerModel.Items.Clear();
					for(int i=0;i<count;i++)
					{
						cmbServerModel.Items.Add((object)objServerScreen.ctrlServerModel.UiData.drpdwnLstData.Items[i]);
					}
					// Setting SelectedIndex on an empty list is skipped. If the model's index is
					// out of range for a non-empty list, the setter throws, the catch shows the
					// error, and the fields after it are not loaded.
					if(count>0)
					{
						cmbServerModel.SelectedIndex=objServerScreen.ctrlServerModel.UiData.drpdwnLstData.SelectedIndex;
					}
				}
				if(objServerScreen.ctrlModelName.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					int count=objServerScreen.ctrlModelName.UiData.drpdwnLstData.Items.Count;
					cmbModelName.Items.Clear();
					for(int i=0;i<count;i++)
					{
						cmbModelName.Items.Add((object)objServerScreen.ctrlModelName.UiData.drpdwnLstData.Items[i]);
					}
					if(count>0)
					{
						cmbModelName.SelectedIndex=objServerScreen.ctrlModelName.UiData.drpdwnLstData.SelectedIndex;
					}
				}
				if(objServerScreen.ctrlOS.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					int count=objServerScreen.ctrlOS.UiData.drpdwnLstData.Items.Count;
					cmbOperatingSystem.Items.Clear();
					for(int i=0;i<count;i++)
					{
						cmbOperatingSystem.Items.Add((object)objServerScreen.ctrlOS.UiData.drpdwnLstData.Items[i]);
					}
					if(count>0)
					{
						cmbOperatingSystem.SelectedIndex=objServerScreen.ctrlOS.UiData.drpdwnLstData.SelectedIndex;
					}
				}
				if(objServerScreen.ctrlDiskController.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					int count=objServerScreen.ctrlDiskController.UiData.drpdwnLstData.Items.Count;
					cmbDiskController.Items.Clear();
					for(int i=0;i<count;i++)
					{
						cmbDiskController.Items.Add((object)objServerScreen.ctrlDiskController.UiData.drpdwnLstData.Items[i]);
					}
					if(count>0)
					{
						cmbDiskController.SelectedIndex=objServerScreen.ctrlDiskController.UiData.drpdwnLstData.SelectedIndex;
					}
				}
				if(objServerScreen.ctrlMaxSlot.UiData.format==EnumDataFormat.DF_INT)
				{
					txtMaxPCISlots.Text=objServerScreen.ctrlMaxSlot.UiData.intData.ToString();
				}
				if(objServerScreen.ctrlOccupiedPCISlot.UiData.format==EnumDataFormat.DF_INT)
				{
					txtOccPCISlots.Text=objServerScreen.ctrlOccupiedPCISlot.UiData.intData.ToString();
				}
				if(objServerScreen.ctrlAvailPCISlot.UiData.format==EnumDataFormat.DF_INT)
				{
					// The displayed available count is derived from the model's maximum and
					// occupied values rather than read from ctrlAvailPCISlot; for example, a
					// maximum of 8 with 3 occupied shows 5.
					int iTempAvailSlots=objServerScreen.ctrlMaxSlot.UiData.intData - objServerScreen.ctrlOccupiedPCISlot.UiData.intData;
					txtAvailableSlots.Text=iTempAvailSlots.ToString();
				}
				if(objServerScreen.ctrlDiskConfig.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					int count=objServerScreen.ctrlDiskConfig.UiData.drpdwnLstData.Items.Count;
					cmbDiskConfig.Items.Clear();
					for(int i=0;i<count;i++)
					{
						cmbDiskConfig.Items.Add((object)objServerScreen.ctrlDiskConfig.UiData.drpdwnLstData.Items[i]);
					}
					if(count>0)
					{
						cmbDiskConfig.SelectedIndex=objServerScreen.ctrlDiskConfig.UiData.drpdwnLstData.SelectedIndex;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
			finally
			{
				invalid_event = false;
			}
		}
		
		/// <summary>
		/// Writes each control back into the model field of matching format. Each list stores both
		/// its index and its text, with an empty string when nothing is selected. Slot texts go
		/// through Convert.ToInt32, so non-numeric text throws. The catch then shows the error, and
		/// the fields after the failing one keep their old values.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				// Raised while the model is updated so that list events fired during the save are
				// ignored; it is cleared after the try block.
				invalid_event = true;
				ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
				if(objServerScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
					return;
				}
				if(objServerScreen.ctrlServerName.UiData.format==EnumDataFormat.DF_STRING)
				{
					objServerScreen.ctrlServerName.UiData.stringData=txtServerName.Text;
				}
				if(objServerScreen.ctrlServerModel.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					objServerScreen.ctrlServerModel.UiData.drpdwnLstData.SelectedIndex=cmbServerModel.SelectedIndex;
					if(cmbServerModel.SelectedItem!=null)
					{
						objServerScreen.ctrlServerModel.UiData.drpdwnLstData.SelectedItem=cmbServerModel.SelectedItem.ToString();
					}
					else
					{
						objServerScreen.ctrlServerModel.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
				if(objServerScreen.ctrlModelName.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					objServerScreen.ctrlModelName.UiData.drpdwnLstData.SelectedIndex=cmbModelName.SelectedIndex;
					if(cmbModelName.SelectedItem!=null)
					{
						objServerScreen.ctrlModelName.UiData.drpdwnLstData.SelectedItem=cmbModelName.SelectedItem.ToString();
					}
					else
					{
						objServerScreen.ctrlModelName.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
				if(objServerScreen.ctrlOS.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					objServerScreen.ctrlOS.UiData.drpdwnLstData.SelectedIndex=cmbOperatingSystem.SelectedIndex;
					if(cmbOperatingSystem.SelectedItem!=null)
					{
						objServerScreen.ctrlOS.UiData.drpdwnLstData.SelectedItem=cmbOperatingSystem.SelectedItem.ToString();
					}
					else
					{
						objServerScreen.ctrlOS.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
				if(objServerScreen.ctrlDiskController.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					objServerScreen.ctrlDiskController.UiData.drpdwnLstData.SelectedIndex=cmbDiskController.SelectedIndex;
					if(cmbDiskController.SelectedItem!=null)
					{
						objServerScreen.ctrlDiskController.UiData.drpdwnLstData.SelectedItem=cmbDiskController.SelectedItem.ToString();
					}
					else
					{
						objServerScreen.ctrlDiskController.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
				if(objServerScreen.ctrlMaxSlot.UiData.format==EnumDataFormat.DF_INT)
				{
					objServerScreen.ctrlMaxSlot.UiData.intData=Convert.ToInt32(txtMaxPCISlots.Text);
				}
				if(objServerScreen.ctrlOccupiedPCISlot.UiData.format==EnumDataFormat.DF_INT)
				{
					objServerScreen.ctrlOccupiedPCISlot.UiData.intData=Convert.ToInt32(txtOccPCISlots.Text);
				}
				if(objServerScreen.ctrlAvailPCISlot.UiData.format==EnumDataFormat.DF_INT)
				{
					// Stores whatever the available box shows, which LoadControlData or the
					// occupied box's Leave handler last computed.
					objServerScreen.ctrlAvailPCISlot.UiData.intData=Convert.ToInt32(txtAvailableSlots.Text);
				}
				if(objServerScreen.ctrlDiskConfig.UiData.format==EnumDataFormat.DF_DROPDOWNLIST)
				{
					objServerScreen.ctrlDiskConfig.UiData.drpdwnLstData.SelectedIndex=cmbDiskConfig.SelectedIndex;
					if(cmbDiskConfig.SelectedItem!=null)
					{
						objServerScreen.ctrlDiskConfig.UiData.drpdwnLstData.SelectedItem=cmbDiskConfig.SelectedItem.ToString();
					}
					else
					{
						objServerScreen.ctrlDiskConfig.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
			invalid_event = false;
		}
		private void Combo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Any change of selection in the server family, model, operating system or disk
			// controller list saves every field and reruns the UI logic. This includes a change
			// made in code while invalid_event is false.
			if(invalid_event)
			{
				return;
			}
			try
			{
				UpdateProject();
				LannoriaForm objMDIParent = (LannoriaForm)this.MdiParent;
				objMDIParent.Params.CurrentScreen=EnumScreens.ServerScreen;
				// The refresh operation asks the UI logic to rebuild this same screen, normally by
				// calling LoadControlData again with the new selection.
				objMDIParent.Params.Operation=EnumOperations.OPR_REFRESH;
				ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
				if(objServerScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
					return;
				}
				objMDIParent.Params.ParentNodeid=string.Empty;
				objMDIParent.Params.NodeID=objServerScreen.ServerData.datactrNodeIDUiData.stringData;
				objMDIParent.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Runs the base form's text validation on the server name, using a new, separate base-form
		/// instance to do it.
		/// </summary>
		private void txtServerName_Leave(object sender, System.EventArgs e)
		{
			LannoriaBaseForm objSBF=new LannoriaBaseForm();          
			objSBF.validate_textControls(this.txtServerName);
		}
		/// <summary>
		/// Computes the available count from the model's stored values, so text typed but not yet
		/// saved does not affect the result.
		/// </summary>
		private void txtOccPCISlots_TextChanged(object sender, System.EventArgs e)
		{
			ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
			if(objServerScreen == null)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
				return;
			}
			int iTempAvailSlots=objServerScreen.ctrlMaxSlot.UiData.intData - objServerScreen.ctrlOccupiedPCISlot.UiData.intData;
			txtAvailableSlots.Text=iTempAvailSlots.ToString();
		}

		/// <summary>
		/// Recomputes available from the model's maximum and the typed occupied count. For example,
		/// a maximum of 6 with 4 typed gives 2, and 8 typed gives -2 and shows the count error. The
		/// value is kept, and focus is not returned in that case.
		/// </summary>
		private void txtOccPCISlots_Leave(object sender, System.EventArgs e)
		{
			ServerScreen objServerScreen = (ServerScreen)Helper.uiScreen;
			if(objServerScreen == null)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE5);
				return;
			}
			bool pass=Helper.CheckForInt(txtOccPCISlots.Text.ToString());
			// Non-numeric text sends focus back to the box and leaves the available count as it
			// was.
			if(pass==false) 
			{
				txtOccPCISlots.Focus();
				return;
			}
			int iTempAvailSlots=objServerScreen.ctrlMaxSlot.UiData.intData - Convert.ToInt32(txtOccPCISlots.Text);
			txtAvailableSlots.Text=iTempAvailSlots.ToString();
			int intTotalSlots = Convert.ToInt32(txtOccPCISlots.Text.ToString());
			if(intTotalSlots > objServerScreen.ctrlMaxSlot.UiData.intData)
			{
				MessageBox.Show(GlobalDefinition.ERR_OCC_PCI_SLOTS_COUNT);
			}
		}

		private void ServerInformationForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Opens the server configuration topic in the application's help file when the user
			// asks for help (F1) on this form.
			Help.ShowHelp(this,GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Server_Configurations.htm");
		}

		private void txtOccPCISlots_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nonNumberEntered=false;
			// Key codes 48 to 57 are the top-row digit keys and 96 to 105 the numeric keypad
			// digits; Backspace is also allowed. Every other key marks the keystroke as
			// non-numeric.
			if(((int)e.KeyCode>=48 && (int)e.KeyCode<=57) || ((int)e.KeyCode>=96 && (int)e.KeyCode<=105) || (e.KeyCode==Keys.Back))
			{
				//Allow Numerals
			}
			else
			{
				//Don't allow any other character
				nonNumberEntered=true;
			}
		}

		private void txtOccPCISlots_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(nonNumberEntered==true)
			{
				// Marking the key press handled stops the character from reaching the text box.
				e.Handled=true;
			}
		}

		private void txtServerName_TextChanged(object sender, System.EventArgs e)
		{
			// Removes the final character whenever the name grows past 25 characters. Setting Text
			// raises this event again, so a paste that makes the name 28 long is cut over three
			// passes, showing the message each time, until 25 characters remain.
			if(this.txtServerName.Text.Length>25)
			{
				System.Windows.Forms.MessageBox.Show("Server name can have maximum of 25 characters");
				txtServerName.Text=txtServerName.Text.Substring(0,txtServerName.Text.Length-1);
				txtServerName.Focus();
			}
		}

	}
}
