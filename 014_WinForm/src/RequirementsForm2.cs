/*
 * A WinForms page for tape-drive preferences: technologies, region, whether devices run
 * unattended, cartridges per drive, data protection software, and whether solutions must be
 * qualified by that software. All values come from a PreferenceScreen held in Helper.uiScreen.
 * LoadControlState and LoadControlData copy its enable states and values into the controls, and
 * UpdateProject writes the control values back. Back and Calculate first save the values with
 * UpdateProject, then set CurrentScreen and Operation on the parent LannoriaForm's Params and call
 * CallUILogic. Exceptions are caught in each method and shown in a message box, not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using System.Diagnostics;
using System.Net.Mail;


namespace WinForm
{
    /// <summary>
    /// Summary description for RequirementsForm2.
    /// </summary>
    public class RequirementsForm2 : LannoriaBaseForm
    {
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Calculate;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblTapeTechnology;
		private System.Windows.Forms.Label lblRegion;
		private System.Windows.Forms.CheckBox ckbTapeDevices;
		private System.Windows.Forms.NumericUpDown spinCartridges;
		private System.Windows.Forms.Label lblSoftwareProtection;
		private System.Windows.Forms.Label lblProtectionSoftware;
		private System.Windows.Forms.ComboBox cbProtectionSoftware;
		/// <summary>
		/// Stays disabled while cbProtectionSoftware shows "Undecided"; see
		/// cbProtectionSoftware_SelectedIndexChanged and the end of LoadControlData.
		/// </summary>
		private System.Windows.Forms.ComboBox cbSoftwareProtection;
		private System.Windows.Forms.ComboBox cbRegion;
		private System.Windows.Forms.CheckBox ckbLTO;
		private System.Windows.Forms.CheckBox ckbSDLT;
		private System.Windows.Forms.CheckBox ckbDLT;
		private System.Windows.Forms.CheckBox ckbDAT;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblCartridge;
        /// <summary>
        /// Required designer variable.
        /// </summary>
		private System.ComponentModel.Container components = null;

        public RequirementsForm2()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The designer adds no items, so these lists start empty. LoadControlData fills them
            // and sets each index from the screen.
            cbProtectionSoftware.SelectedIndex = -1;
            cbRegion.SelectedIndex = -1;
            cbSoftwareProtection.SelectedIndex = -1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null unless the designer adds non-control components, so the check
            // avoids disposing nothing.
            if( disposing && components != null )
            {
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RequirementsForm2));
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.Calculate = new System.Windows.Forms.Button();
			this.Back = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.Label();
			this.lblTapeTechnology = new System.Windows.Forms.Label();
			this.lblRegion = new System.Windows.Forms.Label();
			this.ckbTapeDevices = new System.Windows.Forms.CheckBox();
			this.spinCartridges = new System.Windows.Forms.NumericUpDown();
			this.lblSoftwareProtection = new System.Windows.Forms.Label();
			this.lblProtectionSoftware = new System.Windows.Forms.Label();
			this.cbProtectionSoftware = new System.Windows.Forms.ComboBox();
			this.cbSoftwareProtection = new System.Windows.Forms.ComboBox();
			this.cbRegion = new System.Windows.Forms.ComboBox();
			this.ckbLTO = new System.Windows.Forms.CheckBox();
			this.ckbSDLT = new System.Windows.Forms.CheckBox();
			this.ckbDLT = new System.Windows.Forms.CheckBox();
			this.ckbDAT = new System.Windows.Forms.CheckBox();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblCartridge = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinCartridges)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																	  this.Calculate,
																	  this.Back});
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 11;
			// 
			// Calculate
			// 
			this.Calculate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Calculate.BackColor = System.Drawing.SystemColors.Control;
			this.Calculate.Location = new System.Drawing.Point(419, 8);
			this.Calculate.Name = "Calculate";
			this.Calculate.Size = new System.Drawing.Size(75, 24);
			this.Calculate.TabIndex = 1;
			this.Calculate.Text = "Calculate";
			this.Calculate.Click += new System.EventHandler(this.Calculate_Click);
			// 
			// Back
			// 
			this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Back.BackColor = System.Drawing.SystemColors.Control;
			this.Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Back.Location = new System.Drawing.Point(338, 8);
			this.Back.Name = "Back";
			this.Back.Size = new System.Drawing.Size(75, 24);
			this.Back.TabIndex = 0;
			this.Back.Text = "<< Back";
			this.Back.Click += new System.EventHandler(this.Back_Click);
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
			this.Title.TabIndex = 18;
			this.Title.Text = "Requirements 2";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeTechnology
			// 
			this.lblTapeTechnology.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeTechnology.Location = new System.Drawing.Point(24, 104);
			this.lblTapeTechnology.Name = "lblTapeTechnology";
			this.lblTapeTechnology.Size = new System.Drawing.Size(224, 40);
			this.lblTapeTechnology.TabIndex = 12;
			this.lblTapeTechnology.Text = "Technology - Choose the tape drive technology(s) you want considered in your solu" +
				"tion choices.";
			this.lblTapeTechnology.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRegion
			// 
			this.lblRegion.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblRegion.Location = new System.Drawing.Point(24, 168);
			this.lblRegion.Name = "lblRegion";
			this.lblRegion.Size = new System.Drawing.Size(56, 23);
			this.lblRegion.TabIndex = 13;
			this.lblRegion.Text = "Region";
			this.lblRegion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ckbTapeDevices
			// 
			this.ckbTapeDevices.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ckbTapeDevices.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ckbTapeDevices.Location = new System.Drawing.Point(24, 216);
			this.ckbTapeDevices.Name = "ckbTapeDevices";
			this.ckbTapeDevices.Size = new System.Drawing.Size(280, 32);
			this.ckbTapeDevices.TabIndex = 5;
			this.ckbTapeDevices.Text = "Check if tape devices will be unattended.";
			// 
			// spinCartridges
			// 
			this.spinCartridges.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.spinCartridges.Location = new System.Drawing.Point(288, 256);
			this.spinCartridges.Name = "spinCartridges";
			this.spinCartridges.Size = new System.Drawing.Size(232, 20);
			this.spinCartridges.TabIndex = 6;
			// 
			// lblSoftwareProtection
			// 
			this.lblSoftwareProtection.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSoftwareProtection.Location = new System.Drawing.Point(24, 304);
			this.lblSoftwareProtection.Name = "lblSoftwareProtection";
			this.lblSoftwareProtection.Size = new System.Drawing.Size(256, 32);
			this.lblSoftwareProtection.TabIndex = 16;
			this.lblSoftwareProtection.Text = "Do you want only solutions that are qualified by data protection software ?";
			this.lblSoftwareProtection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblProtectionSoftware
			// 
			this.lblProtectionSoftware.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblProtectionSoftware.Location = new System.Drawing.Point(24, 368);
			this.lblProtectionSoftware.Name = "lblProtectionSoftware";
			this.lblProtectionSoftware.Size = new System.Drawing.Size(256, 40);
			this.lblProtectionSoftware.TabIndex = 15;
			this.lblProtectionSoftware.Text = "Select the data protection software you will be using in your configuration. If " +
				"you are undecided, choose the \"Undecided\" option from the list.";
			this.lblProtectionSoftware.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbProtectionSoftware
			// 
			this.cbProtectionSoftware.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbProtectionSoftware.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbProtectionSoftware.Location = new System.Drawing.Point(288, 368);
			this.cbProtectionSoftware.Name = "cbProtectionSoftware";
			this.cbProtectionSoftware.Size = new System.Drawing.Size(232, 21);
			this.cbProtectionSoftware.TabIndex = 7;
			this.cbProtectionSoftware.SelectedIndexChanged += new System.EventHandler(this.cbProtectionSoftware_SelectedIndexChanged);
			// 
			// cbSoftwareProtection
			// 
			this.cbSoftwareProtection.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbSoftwareProtection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSoftwareProtection.Location = new System.Drawing.Point(288, 312);
			this.cbSoftwareProtection.Name = "cbSoftwareProtection";
			this.cbSoftwareProtection.Size = new System.Drawing.Size(232, 21);
			this.cbSoftwareProtection.TabIndex = 8;
			// 
			// cbRegion
			// 
			this.cbRegion.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRegion.Location = new System.Drawing.Point(288, 168);
			this.cbRegion.Name = "cbRegion";
			this.cbRegion.Size = new System.Drawing.Size(232, 21);
			this.cbRegion.TabIndex = 4;
			// 
			// ckbLTO
			// 
			this.ckbLTO.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ckbLTO.Checked = true;
			this.ckbLTO.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbLTO.Location = new System.Drawing.Point(288, 112);
			this.ckbLTO.Name = "ckbLTO";
			this.ckbLTO.Size = new System.Drawing.Size(48, 16);
			this.ckbLTO.TabIndex = 0;
			this.ckbLTO.Text = "LTO";
			// 
			// ckbSDLT
			// 
			this.ckbSDLT.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ckbSDLT.Location = new System.Drawing.Point(344, 112);
			this.ckbSDLT.Name = "ckbSDLT";
			this.ckbSDLT.Size = new System.Drawing.Size(56, 16);
			this.ckbSDLT.TabIndex = 1;
			this.ckbSDLT.Text = "SDLT";
			// 
			// ckbDLT
			// 
			this.ckbDLT.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ckbDLT.Location = new System.Drawing.Point(408, 112);
			this.ckbDLT.Name = "ckbDLT";
			this.ckbDLT.Size = new System.Drawing.Size(48, 16);
			this.ckbDLT.TabIndex = 2;
			this.ckbDLT.Text = "DLT";
			// 
			// ckbDAT
			// 
			this.ckbDAT.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ckbDAT.Checked = true;
			this.ckbDAT.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbDAT.Location = new System.Drawing.Point(464, 112);
			this.ckbDAT.Name = "ckbDAT";
			this.ckbDAT.Size = new System.Drawing.Size(48, 16);
			this.ckbDAT.TabIndex = 3;
			this.ckbDAT.Text = "DAT";
			// 
			// lblDescription
			// 
			this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDescription.Location = new System.Drawing.Point(24, 144);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(208, 16);
			this.lblDescription.TabIndex = 20;
			this.lblDescription.Text = "(At least one box must be checked)";
			this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCartridge
			// 
			this.lblCartridge.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCartridge.Location = new System.Drawing.Point(24, 256);
			this.lblCartridge.Name = "lblCartridge";
			this.lblCartridge.Size = new System.Drawing.Size(256, 23);
			this.lblCartridge.TabIndex = 21;
			this.lblCartridge.Text = "Cartridge (Number of media manually rotated in a tape drive.)";
			this.lblCartridge.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// RequirementsForm2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblCartridge);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.ckbDAT);
			this.Controls.Add(this.ckbDLT);
			this.Controls.Add(this.ckbSDLT);
			this.Controls.Add(this.ckbLTO);
			this.Controls.Add(this.cbRegion);
			this.Controls.Add(this.cbSoftwareProtection);
			this.Controls.Add(this.cbProtectionSoftware);
			this.Controls.Add(this.lblProtectionSoftware);
			this.Controls.Add(this.lblSoftwareProtection);
			this.Controls.Add(this.spinCartridges);
			this.Controls.Add(this.ckbTapeDevices);
			this.Controls.Add(this.lblRegion);
			this.Controls.Add(this.lblTapeTechnology);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.Title);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RequirementsForm2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.RequirementsForm2_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RequirementsForm2_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinCartridges)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// UpdateProject runs first so edits made here survive the trip back. It catches its own
		/// errors, so a failed save does not stop the navigation.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();

				// The form must be an MDI child of LannoriaForm. Any other parent throws
				// InvalidCastException, which the catch below reports.
				LannoriaForm lannoria = (LannoriaForm) MdiParent;
				lannoria.Params.CurrentScreen = EnumScreens.PreferenceScreen;
				lannoria.Params.Operation = EnumOperations.OPR_BACK;
				
				// Params has already been changed by this point. If the screen is missing, the
				// method returns after that change without calling CallUILogic. UpdateProject will
				// also have shown its own message.
				PreferenceScreen screen = (PreferenceScreen)Helper.uiScreen;
				if(screen == null)	
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE22);
					return;
				}
				
				lannoria.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");	
			}
		}

		/// <summary>
		/// Does the same work as Back_Click but asks the UI logic to calculate. It refuses to save
		/// or run while all four technology boxes are clear.
		/// </summary>
		private void Calculate_Click(object sender, System.EventArgs e)
		{
			try
			{
                // User has to select atleast one technology to execute solution calculations
                if (!ckbLTO.Checked && !ckbSDLT.Checked && !ckbDLT.Checked && !ckbDAT.Checked)
                {
                    MessageBox.Show("Atleast one tape drive technology box must be checked");
                    return;
                }
				UpdateProject();
				LannoriaForm lannoria = (LannoriaForm) MdiParent; 

				lannoria.Params.CurrentScreen = EnumScreens.PreferenceScreen;
				lannoria.Params.Operation = EnumOperations.OPR_CALCULATE;
				
				PreferenceScreen screen = (PreferenceScreen)Helper.uiScreen;
				if(screen == null)	
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE22);
					return;
				}

                // Registers a progress observer tied to this form on the static UIScreen before
                // the calculation starts, so the run has a receiver for progress reports.
                UIScreen.ProgressObserver = new SimulationProgress(this);
                lannoria.CallUILogic();
				
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
                // Shows the stack trace as a second dialog after the message.
                MessageBox.Show("Error Message : " + ex.StackTrace, "Error Message");
			}	
	
		}

		/// <summary>
		/// Maximizes the form inside its MDI parent and hides the minimize and maximize boxes.
		/// Layout is suspended around these changes.
		/// </summary>
		private void RequirementsForm2_Load(object sender, System.EventArgs e)
		{
			try
			{
				SuspendLayout();
				LannoriaForm lannoria = (LannoriaForm) MdiParent;

				WindowState = FormWindowState.Maximized;
				MaximizeBox = false;
				MinimizeBox = false;
				ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");			
			}
		}

		// States Of the Controls on the Screen are changed in this method
		internal override void LoadControlState()
		{
			try
			{			
				PreferenceScreen screen = (PreferenceScreen)Helper.uiScreen;
				if(screen == null)	
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE22);
					return;
				}
				
				EnableState(ckbLTO, screen.ctrlchkLTO.uiState.state);
				EnableState(ckbSDLT, screen.ctrlchkSDLT.uiState.state);
				EnableState(ckbDLT, screen.ctrlchkDLT.uiState.state);
				EnableState(ckbDAT, screen.ctrlchkDAT.uiState.state);
				EnableState(cbRegion, screen.ctrlddlRegion.uiState.state);
				EnableState(ckbTapeDevices, screen.ctrlchkUnAttendedtapeDev.uiState.state);
				EnableState(spinCartridges, screen.ctrltxtMaxCartridgePerDrive.uiState.state);
				EnableState(cbProtectionSoftware, screen.ctrlddlDataProtectionSW.uiState.state);
				EnableState(cbSoftwareProtection, screen.ctrlddlSolnQualBasedonISV.uiState.state);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}					
		}

		// Control values are set in this method
		internal override void LoadControlData()
		{
			try
			{						
				PreferenceScreen screen =  (PreferenceScreen)Helper.uiScreen;	
				if(screen == null)	
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE22);
					return;
				}

				Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				Title = formatTitle(Title); // Place Logo and Title

				// The four technology boxes are overwritten here, so the designer's default checks
				// on LTO and DAT only show if the screen data is not in checkbox format.
				if(screen.ctrlchkLTO.UiData.format == EnumDataFormat.DF_CHECKBOX)
					ckbLTO.Checked	= screen.ctrlchkLTO.UiData.boolData;
				if(screen.ctrlchkSDLT.UiData.format == EnumDataFormat.DF_CHECKBOX)
					ckbSDLT.Checked	= screen.ctrlchkSDLT.UiData.boolData;
				if(screen.ctrlchkDLT.UiData.format == EnumDataFormat.DF_CHECKBOX)
					ckbDLT.Checked	= screen.ctrlchkDLT.UiData.boolData;
				if(screen.ctrlchkDAT.UiData.format == EnumDataFormat.DF_CHECKBOX)
					ckbDAT.Checked	= screen.ctrlchkDAT.UiData.boolData;


				// The list is rebuilt from scratch in the screen's order, so the screen's
				// SelectedIndex points at the same entry here. An index of -1 leaves nothing
				// selected.
				if(screen.ctrlddlRegion.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					cbRegion.Items.Clear();
					int count = screen.ctrlddlRegion.UiData.drpdwnLstData.Items.Count; // This List is a string List of all regions.
					for(int i = 0 ; i < count ; i ++)
						cbRegion.Items.Add(screen.ctrlddlRegion.UiData.drpdwnLstData.Items[i]);
					// SelectedIndex is the index of the selectedItem to be highlighted in the ComboBox
					cbRegion.SelectedIndex = screen.ctrlddlRegion.UiData.drpdwnLstData.SelectedIndex;				
				}
				
				if(screen.ctrlchkUnAttendedtapeDev.UiData.format == EnumDataFormat.DF_CHECKBOX)
					ckbTapeDevices.Checked	= screen.ctrlchkUnAttendedtapeDev.UiData.boolData;
				// NumericUpDown throws ArgumentOutOfRangeException for values outside its range,
				// which the designer leaves at the default 0 to 100. For example, an intData of
				// 150 jumps to the catch, and the two protection lists are then not loaded.
				if(screen.ctrltxtMaxCartridgePerDrive.UiData.format == EnumDataFormat.DF_INT)
					 spinCartridges.Value =  Convert.ToDecimal(screen.ctrltxtMaxCartridgePerDrive.UiData.intData); 
				// Setting SelectedIndex below raises SelectedIndexChanged. That event enables or
				// disables cbSoftwareProtection before its own list is filled.
				if(screen.ctrlddlDataProtectionSW.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{	
					cbProtectionSoftware.Items.Clear();
					int count = screen.ctrlddlDataProtectionSW.UiData.drpdwnLstData.Items.Count;
					for(int i = 0 ; i < count ; i ++)
						cbProtectionSoftware.Items.Add(screen.ctrlddlDataProtectionSW.UiData.drpdwnLstData.Items[i]);
					// SelectedIndex is the index of the selectedItem to be highlighted in the ComboBox
					cbProtectionSoftware.SelectedIndex = screen.ctrlddlDataProtectionSW.UiData.drpdwnLstData.SelectedIndex;
				}
				if(screen.ctrlddlSolnQualBasedonISV.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					cbSoftwareProtection.Items.Clear();
					int count = screen.ctrlddlSolnQualBasedonISV.UiData.drpdwnLstData.Items.Count;
					for(int i = 0 ; i < count ; i ++)
						cbSoftwareProtection.Items.Add(screen.ctrlddlSolnQualBasedonISV.UiData.drpdwnLstData.Items[i]);
					// SelectedIndex is the index of the selectedItem to be highlighted in the ComboBox
					cbSoftwareProtection.SelectedIndex = screen.ctrlddlSolnQualBasedonISV.UiData.drpdwnLstData.SelectedIndex;
				}
				// The screen decides whether Calculate can be pressed, independent of the
				// technology check in Calculate_Click.
				if(screen.ctrltbCalculate.UiData.format == EnumDataFormat.DF_BOOL)
					Calculate.Enabled = screen.ctrltbCalculate.UiData.boolData;

				// Set the error message
				if(screen.ctrlstrErrorMessage.UiData.stringData != string.Empty)
					strErrorMessage = screen.ctrlstrErrorMessage.UiData.stringData;
				else
					strErrorMessage = string.Empty;

				// Reapplies the Undecided rule after all lists are loaded. This line can only
				// disable the list, never re-enable it.
				if(cbProtectionSoftware.SelectedItem != null && cbProtectionSoftware.SelectedItem.ToString().ToLower().Equals("undecided"))
					cbSoftwareProtection.Enabled = false;

			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");				
			}					
		}

		/// <summary>
		/// Copies the control values into the screen's UiData, again only for fields with the
		/// expected format. For lists it stores both the index and the item text. With no selection
		/// these are -1 and string.Empty.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				PreferenceScreen screen = (PreferenceScreen)Helper.uiScreen;

				// Returns after the message and without throwing, so callers carry on and run
				// their own null check.
				if(screen == null)
				{
					MessageBox.Show("Preference Screen not available");
					return;
				}

				if(screen.ctrlchkLTO.UiData.format == EnumDataFormat.DF_CHECKBOX)
					screen.ctrlchkLTO.UiData.boolData = ckbLTO.Checked;
				if(screen.ctrlchkSDLT.UiData.format == EnumDataFormat.DF_CHECKBOX)
					screen.ctrlchkSDLT.UiData.boolData = ckbSDLT.Checked;
				if(screen.ctrlchkDLT.UiData.format == EnumDataFormat.DF_CHECKBOX)
					screen.ctrlchkDLT.UiData.boolData = ckbDLT.Checked;
				if(screen.ctrlchkDAT.UiData.format == EnumDataFormat.DF_CHECKBOX)
					screen.ctrlchkDAT.UiData.boolData = ckbDAT.Checked;
				if(screen.ctrlddlRegion.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					// For example, picking the third region stores SelectedIndex 2 along with that
					// region's text.
					screen.ctrlddlRegion.UiData.drpdwnLstData.SelectedIndex = cbRegion.SelectedIndex;
					if(cbRegion.SelectedItem != null)
						screen.ctrlddlRegion.UiData.drpdwnLstData.SelectedItem = (cbRegion.SelectedItem).ToString();
					else
						screen.ctrlddlRegion.UiData.drpdwnLstData.SelectedItem = string.Empty;
				}
				if(screen.ctrlchkUnAttendedtapeDev.UiData.format == EnumDataFormat.DF_CHECKBOX)
					screen.ctrlchkUnAttendedtapeDev.UiData.boolData = ckbTapeDevices.Checked;
				if(screen.ctrltxtMaxCartridgePerDrive.UiData.format == EnumDataFormat.DF_INT)
					screen.ctrltxtMaxCartridgePerDrive.UiData.intData = Convert.ToInt32(spinCartridges.Value);

				if(screen.ctrlddlDataProtectionSW.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					screen.ctrlddlDataProtectionSW.UiData.drpdwnLstData.SelectedIndex = cbProtectionSoftware.SelectedIndex;
					if(cbProtectionSoftware.SelectedItem != null)
						screen.ctrlddlDataProtectionSW.UiData.drpdwnLstData.SelectedItem = (cbProtectionSoftware.SelectedItem).ToString();
					else
						screen.ctrlddlDataProtectionSW.UiData.drpdwnLstData.SelectedItem = string.Empty;
				}
				if(screen.ctrlddlSolnQualBasedonISV.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					screen.ctrlddlSolnQualBasedonISV.UiData.drpdwnLstData.SelectedIndex = cbSoftwareProtection.SelectedIndex;
					if(cbSoftwareProtection.SelectedItem != null)
						screen.ctrlddlSolnQualBasedonISV.UiData.drpdwnLstData.SelectedItem = (cbSoftwareProtection.SelectedItem).ToString();
					else
						screen.ctrlddlSolnQualBasedonISV.UiData.drpdwnLstData.SelectedItem = string.Empty;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

        /// <summary>
        /// Pressing F1 on this form opens the preferences topic in the help file named by
        /// GlobalDefinition.HELP_FILE.
        /// </summary>
        private void RequirementsForm2_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Setting_Preferences.htm");
        }

        /// <summary>
        /// The comparison lowercases the item text, so "Undecided" in any letter case disables the
        /// qualification list. Any other choice, or no choice at all, enables it.
        /// </summary>
        private void cbProtectionSoftware_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbProtectionSoftware.SelectedItem != null && cbProtectionSoftware.SelectedItem.ToString().ToLower().Equals("undecided"))
                cbSoftwareProtection.Enabled = false;
            else
                cbSoftwareProtection.Enabled = true;
        }
	}
}
