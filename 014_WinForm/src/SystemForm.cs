/*
 * Runs one wizard page where the user picks system options and keeps them in step with the screen
 * object held in Helper.uiScreen. The overrides LoadControlState and LoadControlData copy enable
 * states and values from that screen into the check boxes. UpdateProject copies the values back.
 * Back and Next store the values, set the current screen and the operation on the MDI parent's
 * Params, clear the node ids and hand control to CallUILogic. A value moves in either direction
 * only when the screen field's format is DF_BOOL.
 */
namespace WinForm
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	///<summary>
	/// Summary description for SystemForm.
	///</summary>
	public class SystemForm : LannoriaBaseForm
	{
		/// <summary>
		/// Docked to the bottom of the form, so the Back and Next buttons stay along the lower
		/// edge.
		/// </summary>
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblSizing;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;

		/// <summary>
		/// Only the disk array, network and automatic schedule boxes are exchanged with the screen
		/// object; the two tape boxes start hidden and are never read or written there.
		/// </summary>
		private System.Windows.Forms.CheckBox chkExternalDiskArray;
		private System.Windows.Forms.CheckBox chkInternalTapeDevices;
		private System.Windows.Forms.CheckBox chkExternalTapeDevices;
		private System.Windows.Forms.CheckBox chkNetworkComponents;
		private System.Windows.Forms.CheckBox chkAutomaticSchedule;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because every other member expects the controls it
		/// creates.
		/// </summary>
		public SystemForm()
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
			// Owned components are released only on an explicit Dispose call, not from the
			// finalizer path.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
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
		System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SystemForm));
		this.ButtonPanel = new System.Windows.Forms.Panel();
		this.btnBack = new System.Windows.Forms.Button();
		this.btnNext = new System.Windows.Forms.Button();
		this.Title = new System.Windows.Forms.Label();
		this.chkExternalDiskArray = new System.Windows.Forms.CheckBox();
		this.chkInternalTapeDevices = new System.Windows.Forms.CheckBox();
		this.chkExternalTapeDevices = new System.Windows.Forms.CheckBox();
		this.chkNetworkComponents = new System.Windows.Forms.CheckBox();
		this.lblInfo = new System.Windows.Forms.Label();
		this.lblSizing = new System.Windows.Forms.Label();
		this.chkAutomaticSchedule = new System.Windows.Forms.CheckBox();
		this.ButtonPanel.SuspendLayout();
		this.SuspendLayout();
		// 
		// ButtonPanel
		// 
		this.ButtonPanel.Controls.Add(this.btnBack);
		this.ButtonPanel.Controls.Add(this.btnNext);
		this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
		this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
		this.ButtonPanel.Name = "ButtonPanel";
		this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
		this.ButtonPanel.TabIndex = 4;
		// 
		// btnBack
		// 
		this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.btnBack.BackColor = System.Drawing.SystemColors.Control;
		this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.btnBack.Location = new System.Drawing.Point(338, 8);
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
		// Title
		// 
		this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.Title.BackColor = System.Drawing.Color.Teal;
		this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
		this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		this.Title.Location = new System.Drawing.Point(0, 16);
		this.Title.Name = "Title";
		this.Title.Size = new System.Drawing.Size(592, 23);
		this.Title.TabIndex = 5;
		this.Title.Text = "System";
		this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkExternalDiskArray
		// 
		this.chkExternalDiskArray.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.chkExternalDiskArray.Location = new System.Drawing.Point(24, 122);
		this.chkExternalDiskArray.Name = "chkExternalDiskArray";
		this.chkExternalDiskArray.Size = new System.Drawing.Size(272, 16);
		this.chkExternalDiskArray.TabIndex = 0;
		this.chkExternalDiskArray.Text = "External disk array";
		this.chkExternalDiskArray.CheckedChanged += new System.EventHandler(this.chkExternalDiskArray_CheckedChanged);
		// 
		// chkInternalTapeDevices
		// 
		this.chkInternalTapeDevices.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.chkInternalTapeDevices.Location = new System.Drawing.Point(24, 248);
		this.chkInternalTapeDevices.Name = "chkInternalTapeDevices";
		this.chkInternalTapeDevices.Size = new System.Drawing.Size(272, 16);
		this.chkInternalTapeDevices.TabIndex = 1;
		this.chkInternalTapeDevices.Text = "Internal tape devices";
		this.chkInternalTapeDevices.Visible = false;
		// 
		// chkExternalTapeDevices
		// 
		this.chkExternalTapeDevices.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.chkExternalTapeDevices.Location = new System.Drawing.Point(24, 288);
		this.chkExternalTapeDevices.Name = "chkExternalTapeDevices";
		this.chkExternalTapeDevices.Size = new System.Drawing.Size(272, 16);
		this.chkExternalTapeDevices.TabIndex = 2;
		this.chkExternalTapeDevices.Text = "External tape devices";
		this.chkExternalTapeDevices.Visible = false;
		this.chkExternalTapeDevices.CheckedChanged += new System.EventHandler(this.chkExternalTapeDevices_CheckedChanged);
		// 
		// chkNetworkComponents
		// 
		this.chkNetworkComponents.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.chkNetworkComponents.Location = new System.Drawing.Point(24, 160);
		this.chkNetworkComponents.Name = "chkNetworkComponents";
		this.chkNetworkComponents.Size = new System.Drawing.Size(272, 24);
		this.chkNetworkComponents.TabIndex = 3;
		this.chkNetworkComponents.Text = "Network components (Ethernet or SAN)";
		// 
		// lblInfo
		// 
		this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblInfo.Location = new System.Drawing.Point(24, 56);
		this.lblInfo.Name = "lblInfo";
		this.lblInfo.Size = new System.Drawing.Size(376, 48);
		this.lblInfo.TabIndex = 6;
		this.lblInfo.Text = "Check the items below that you want included in your solution. This information is used by the sizing engine to streamline the interview process.";
		this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// lblSizing
		// 
		this.lblSizing.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.lblSizing.Location = new System.Drawing.Point(24, 370);
		this.lblSizing.Name = "lblSizing";
		this.lblSizing.Size = new System.Drawing.Size(480, 48);
		this.lblSizing.TabIndex = 7;
		this.lblSizing.Text = "Note: If changes are made to the system, for example external tape devices are add" +
			"ed at a later time, this page is updated whenever a solution is calculated.";
		this.lblSizing.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		// 
		// chkAutomaticSchedule
		// 
		this.chkAutomaticSchedule.Anchor = System.Windows.Forms.AnchorStyles.None;
		this.chkAutomaticSchedule.Checked = true;
		this.chkAutomaticSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
		this.chkAutomaticSchedule.Location = new System.Drawing.Point(24, 208);
		this.chkAutomaticSchedule.Name = "chkAutomaticSchedule";
		this.chkAutomaticSchedule.Size = new System.Drawing.Size(512, 16);
		this.chkAutomaticSchedule.TabIndex = 11;
		this.chkAutomaticSchedule.Text = "Automatic backup schedule calculation (recommended for basic users and direct att" +
			"ach systems)";
		// 
		// SystemForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.AutoScroll = true;
		this.BackColor = System.Drawing.Color.White;
		this.ClientSize = new System.Drawing.Size(592, 492);
		this.ControlBox = false;
		this.Controls.Add(this.chkAutomaticSchedule);
		this.Controls.Add(this.lblSizing);
		this.Controls.Add(this.lblInfo);
		this.Controls.Add(this.chkNetworkComponents);
		this.Controls.Add(this.chkExternalTapeDevices);
		this.Controls.Add(this.chkInternalTapeDevices);
		this.Controls.Add(this.chkExternalDiskArray);
		this.Controls.Add(this.Title);
		this.Controls.Add(this.ButtonPanel);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "SystemForm";
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Load += new System.EventHandler(this.SystemForm_Load);
		this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SystemForm_HelpRequested);
		this.ButtonPanel.ResumeLayout(false);
		this.ResumeLayout(false);

		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Invoked when user chooses to go back
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs first so the screen object holds the current check box values before the UI
				// logic reads them; UpdateProject reports its own errors and returns normally, so
				// this handler carries on either way.
				UpdateProject();
				// Expects the form to be an MDI child of LannoriaForm; any other parent throws,
				// and the catch below reports it.
				LannoriaForm lannoriaForm = (LannoriaForm)this.MdiParent;
				lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.SystemScreen;
				// OPR_BACK is the only line that differs from Next_Click, which sets OPR_NEXT.
				lannoriaForm.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_BACK;

				// Get current screen
				string currNodeId = string.Empty;
				Lannoria.UILogic.Screens.SystemScreen uiScreen = (Lannoria.UILogic.Screens.SystemScreen)Helper.uiScreen;
				// A missing screen object stops navigation after the message, so CallUILogic is
				// not called.
				if (uiScreen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE3);
					return;
				}

				string nodeId2 = string.Empty;
				// Both node ids are cleared, so the UI logic gets no tree node context from this
				// page.
				lannoriaForm.Params.ParentNodeid = string.Empty;
				lannoriaForm.Params.NodeID = nodeId2;
				// Acts on the Params set above; their order is what fixes the screen, direction
				// and node.
				lannoriaForm.CallUILogic();
			}
			catch(Exception exp)
			{
				// Exceptions are shown and swallowed, so the page stays open.
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}

		/// <summary>
		/// Same sequence as Back_Click, with the operation set to OPR_NEXT.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();
				LannoriaForm lannoriaForm = (LannoriaForm)this.MdiParent;
				lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.SystemScreen;
				lannoriaForm.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEXT;

				// Get current screen
				string currNodeId = string.Empty;
				Lannoria.UILogic.Screens.SystemScreen uiScreen = (Lannoria.UILogic.Screens.SystemScreen)Helper.uiScreen;
				if (uiScreen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE3);
					return;
				}

				string nodeId2 = string.Empty;
				lannoriaForm.Params.ParentNodeid = string.Empty;
				lannoriaForm.Params.NodeID = nodeId2;
				lannoriaForm.CallUILogic();
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}

		/// <summary>
		/// Invoked when the form is loaded
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void SystemForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.SuspendLayout();
				LannoriaForm lannoriaForm = (LannoriaForm)this.MdiParent;
				// Layout is suspended around these changes, so the form is maximised inside the
				// MDI parent in one layout pass.
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ResumeLayout();
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Passes each synced control's uiState.state to EnableState; the Back button instead takes
		/// its enabled flag from the screen's boolData.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				Lannoria.UILogic.Screens.SystemScreen uiScreen = (Lannoria.UILogic.Screens.SystemScreen)Helper.uiScreen;
				if (uiScreen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE3);
					return;
				}
				//SystemCheckBox control			
				EnableState(chkExternalDiskArray,uiScreen.ctrlchkExternalDiskArray.uiState.state);
				EnableState(chkNetworkComponents, uiScreen.ctrlchkNetworkComponent.uiState.state);
				EnableState(chkAutomaticSchedule,uiScreen.ctrlrbtnAutoScheduleCalc.uiState.state );

				//Back Button
				Boolean btnBackEnabled = uiScreen.ctrlBtnBack.UiData.boolData;
				// True enables Back and false disables it, for example to block going back from
				// the first page.
				if (btnBackEnabled == true) 
				{
					this.btnBack.Enabled = true;
				}
				else 
				{
					this.btnBack.Enabled = false;
				}
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}

		/// <summary>
		/// Fills the title and the three synced check boxes from the screen; a field whose format
		/// is not DF_BOOL leaves its box unchanged.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				Lannoria.UILogic.Screens.SystemScreen uiScreen = (Lannoria.UILogic.Screens.SystemScreen)Helper.uiScreen;
				if (uiScreen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE3);
					return;
				}
				//Title control
				this.Title.Text = ((Lannoria.UILogic.Screens.UIScreen)uiScreen).ctrltxtScreenTitle.UiData.stringData.ToString();
				this.Title = formatTitle(this.Title);

				//SystemCheckBox control
                if (uiScreen.ctrlchkExternalDiskArray.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_BOOL)
                {
                    chkExternalDiskArray.Checked = uiScreen.ctrlchkExternalDiskArray.UiData.boolData;
                }

                if (uiScreen.ctrlchkNetworkComponent.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_BOOL)
                {
                    chkNetworkComponents.Checked = uiScreen.ctrlchkNetworkComponent.UiData.boolData;
                }

                if (uiScreen.ctrlrbtnAutoScheduleCalc.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_BOOL)
                {
                    chkAutomaticSchedule.Checked = uiScreen.ctrlrbtnAutoScheduleCalc.UiData.boolData;
                }
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}
        #endregion

        #region Private Methods
        /// <summary>
        /// Mirrors LoadControlData in reverse, writing each check box into its screen field only
        /// when that field is DF_BOOL.
        /// </summary>
        private void UpdateProject()
        {
            try
            {
                Lannoria.UILogic.Screens.SystemScreen uiScreen = (Lannoria.UILogic.Screens.SystemScreen)Helper.uiScreen;
                if (uiScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE3);
                    return;
                }

                //SytemCheckBox
                if (uiScreen.ctrlchkExternalDiskArray.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_BOOL)
                {
                    uiScreen.ctrlchkExternalDiskArray.UiData.boolData = chkExternalDiskArray.Checked;
                }

                if (uiScreen.ctrlchkNetworkComponent.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_BOOL)
                {
                    uiScreen.ctrlchkNetworkComponent.UiData.boolData = chkNetworkComponents.Checked;
                }

                if (uiScreen.ctrlrbtnAutoScheduleCalc.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_BOOL)
                {
                    uiScreen.ctrlrbtnAutoScheduleCalc.UiData.boolData = chkAutomaticSchedule.Checked;
                }
                
            }
            catch (Exception exp)
            {
                MessageBox.Show("Error Message : " + exp.Message, "Error Message");
            }
        }
        #endregion

        /// <summary>
        /// Wired to the disk array box's CheckedChanged, but it takes no action.
        /// </summary>
        private void chkExternalDiskArray_CheckedChanged(object sender, System.EventArgs e)
        {
        
        }

        /// <summary>
        /// Fires when the hidden tape box changes, and makes the network box follow the disk array
        /// box. If the disk array is checked, network is forced on and locked; otherwise it is
        /// cleared and unlocked.
        /// </summary>
        private void chkExternalTapeDevices_CheckedChanged(object sender, System.EventArgs e)
        {
            if(chkExternalDiskArray.Checked == true)
            {
                chkNetworkComponents.Checked = true;
                chkNetworkComponents.Enabled = false;
            }
            else
            {
                chkNetworkComponents.Checked = false;
                chkNetworkComponents.Enabled = true;
            }
        }

        private void SystemForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // F1 on this form opens the system page topic in the shared help file.
            Help.ShowHelp(this,GlobalDefinition.HELP_FILE,HelpNavigator.Topic,"System_Main_Page.htm");
        }
	}
}
