/*
 * Collects the settings of one external disk array (name, data size, product type, growth,
 * workload, interface, sharing) and moves them between the form's controls and the
 * ExternalArrayScreen object held in Helper.uiScreen. LoadControlData and LoadControlState fill
 * and enable the controls from that screen object. UpdateProject writes the controls back into it.
 * The Back, Next and combo-change handlers each run UpdateProject first, then set the MDI parent's
 * Params (screen, operation, node ids) and call CallUILogic, so the UI logic always sees the
 * values currently on the form. Next runs ValidateControlData before any of this and stops on the
 * first failing field.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Lannoria;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;

using System.Windows.Forms.Design;

namespace WinForm
{
	/// <summary>
	/// Summary description for ExternalArraysInformation.
	/// </summary>
	public class ExternalArraysInformationForm : LannoriaBaseForm
    {
        #region Local Variables
        private System.Windows.Forms.ComboBox cmbInterface;
        private System.Windows.Forms.Label lblInterface;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.NumericUpDown spinAveragePercentage;
        private System.Windows.Forms.Label lblAveragePercentage;
        private System.Windows.Forms.Label lblWorkload;
        private System.Windows.Forms.Label lblGlobalAnnualGrowth;
        private System.Windows.Forms.Label lblCapacity;
        private System.Windows.Forms.Label lblArrayType;
        private System.Windows.Forms.Label lblVolumeName;
        private System.Windows.Forms.Label lblDiskConfiguration;
        private System.Windows.Forms.TextBox txtCapacity;
        private System.Windows.Forms.ComboBox cmbWorkLoad;
        private System.Windows.Forms.TextBox txtVolumeName;
        private System.Windows.Forms.ComboBox cmbDiskConfiguration;
        private System.Windows.Forms.NumericUpDown spinGlobalAnnualGrowth;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.CheckBox chkDiskShared;
        private System.Windows.Forms.ComboBox cmbConfiguration;
        /// <summary>
        /// Set by txtCapacity_KeyDown and read by txtCapacity_KeyPress; KeyDown fires before
        /// KeyPress for the same keystroke, so the flag always describes the key being typed.
        /// </summary>
        private bool nonNumberEntered;
 
        #endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ExternalArraysInformationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Default selection will be "No selection"
            cmbDiskConfiguration.SelectedIndex = -1;
            // The combo lists are still empty at this point; LoadControlData later fills them and
            // sets the index held by the screen object.
            cmbInterface.SelectedIndex = -1;
            cmbWorkLoad.SelectedIndex = -1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a call from Dispose() (disposing true) releases the designer components; a
			// finalizer call goes straight to the base class.
			if (disposing)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExternalArraysInformationForm));
            this.cmbInterface = new System.Windows.Forms.ComboBox();
            this.txtCapacity = new System.Windows.Forms.TextBox();
            this.cmbWorkLoad = new System.Windows.Forms.ComboBox();
            this.cmbConfiguration = new System.Windows.Forms.ComboBox();
            this.txtVolumeName = new System.Windows.Forms.TextBox();
            this.lblInterface = new System.Windows.Forms.Label();
            this.lblWorkload = new System.Windows.Forms.Label();
            this.lblGlobalAnnualGrowth = new System.Windows.Forms.Label();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.lblArrayType = new System.Windows.Forms.Label();
            this.lblVolumeName = new System.Windows.Forms.Label();
            this.Title = new System.Windows.Forms.Label();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.cmbDiskConfiguration = new System.Windows.Forms.ComboBox();
            this.lblDiskConfiguration = new System.Windows.Forms.Label();
            this.spinAveragePercentage = new System.Windows.Forms.NumericUpDown();
            this.chkDiskShared = new System.Windows.Forms.CheckBox();
            this.lblAveragePercentage = new System.Windows.Forms.Label();
            this.spinGlobalAnnualGrowth = new System.Windows.Forms.NumericUpDown();
            this.lblInfo = new System.Windows.Forms.Label();
            this.ButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinAveragePercentage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinGlobalAnnualGrowth)).BeginInit();
            this.SuspendLayout();
            // 
            // cmbInterface
            // 
            this.cmbInterface.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInterface.Location = new System.Drawing.Point(240, 336);
            this.cmbInterface.Name = "cmbInterface";
            this.cmbInterface.Size = new System.Drawing.Size(296, 21);
            this.cmbInterface.TabIndex = 6;
            this.cmbInterface.SelectedIndexChanged += new System.EventHandler(this.cmbInterface_SelectedIndexChanged);
            // 
            // txtCapacity
            // 
            this.txtCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtCapacity.Location = new System.Drawing.Point(240, 224);
            this.txtCapacity.Name = "txtCapacity";
            this.txtCapacity.Size = new System.Drawing.Size(296, 20);
            this.txtCapacity.TabIndex = 3;
            this.txtCapacity.Text = "";
            this.txtCapacity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCapacity_KeyDown);
            this.txtCapacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCapacity_KeyPress);
            // 
            // cmbWorkLoad
            // 
            this.cmbWorkLoad.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbWorkLoad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWorkLoad.Location = new System.Drawing.Point(240, 296);
            this.cmbWorkLoad.Name = "cmbWorkLoad";
            this.cmbWorkLoad.Size = new System.Drawing.Size(296, 21);
            this.cmbWorkLoad.TabIndex = 5;
            // 
            // cmbConfiguration
            // 
            this.cmbConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbConfiguration.Location = new System.Drawing.Point(240, 152);
            this.cmbConfiguration.Name = "cmbConfiguration";
            this.cmbConfiguration.Size = new System.Drawing.Size(296, 21);
            this.cmbConfiguration.TabIndex = 1;
            this.cmbConfiguration.SelectedIndexChanged += new System.EventHandler(this.cmbConfiguration_SelectedIndexChanged);
            // 
            // txtVolumeName
            // 
            this.txtVolumeName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtVolumeName.Location = new System.Drawing.Point(240, 114);
            this.txtVolumeName.Name = "txtVolumeName";
            this.txtVolumeName.Size = new System.Drawing.Size(296, 20);
            this.txtVolumeName.TabIndex = 0;
            this.txtVolumeName.Text = "";
            this.txtVolumeName.TextChanged += new System.EventHandler(this.txtVolumeName_TextChanged);
            this.txtVolumeName.Leave += new System.EventHandler(this.txtVolumeName_Leave);
            // 
            // lblInterface
            // 
            this.lblInterface.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInterface.Location = new System.Drawing.Point(104, 336);
            this.lblInterface.Name = "lblInterface";
            this.lblInterface.Size = new System.Drawing.Size(136, 16);
            this.lblInterface.TabIndex = 19;
            this.lblInterface.Text = "Interface";
            this.lblInterface.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWorkload
            // 
            this.lblWorkload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblWorkload.Location = new System.Drawing.Point(104, 304);
            this.lblWorkload.Name = "lblWorkload";
            this.lblWorkload.Size = new System.Drawing.Size(136, 16);
            this.lblWorkload.TabIndex = 18;
            this.lblWorkload.Text = "Workload";
            this.lblWorkload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGlobalAnnualGrowth
            // 
            this.lblGlobalAnnualGrowth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblGlobalAnnualGrowth.Location = new System.Drawing.Point(104, 264);
            this.lblGlobalAnnualGrowth.Name = "lblGlobalAnnualGrowth";
            this.lblGlobalAnnualGrowth.Size = new System.Drawing.Size(136, 16);
            this.lblGlobalAnnualGrowth.TabIndex = 17;
            this.lblGlobalAnnualGrowth.Text = "Global Annual Growth (%)";
            this.lblGlobalAnnualGrowth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCapacity
            // 
            this.lblCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCapacity.Location = new System.Drawing.Point(104, 232);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(136, 16);
            this.lblCapacity.TabIndex = 16;
            this.lblCapacity.Text = "Data Size (GB)";
            this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblArrayType
            // 
            this.lblArrayType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblArrayType.Location = new System.Drawing.Point(104, 152);
            this.lblArrayType.Name = "lblArrayType";
            this.lblArrayType.Size = new System.Drawing.Size(136, 16);
            this.lblArrayType.TabIndex = 14;
            this.lblArrayType.Text = "Disk Configuration";
            this.lblArrayType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVolumeName
            // 
            this.lblVolumeName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblVolumeName.Location = new System.Drawing.Point(104, 116);
            this.lblVolumeName.Name = "lblVolumeName";
            this.lblVolumeName.Size = new System.Drawing.Size(136, 16);
            this.lblVolumeName.TabIndex = 13;
            this.lblVolumeName.Text = "Volume Name";
            this.lblVolumeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.Title.TabIndex = 11;
            this.Title.Text = "External Arrays Information";
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnBack);
            this.ButtonPanel.Controls.Add(this.btnNext);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
            this.ButtonPanel.TabIndex = 10;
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
            // cmbDiskConfiguration
            // 
            this.cmbDiskConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbDiskConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDiskConfiguration.Location = new System.Drawing.Point(240, 192);
            this.cmbDiskConfiguration.Name = "cmbDiskConfiguration";
            this.cmbDiskConfiguration.Size = new System.Drawing.Size(296, 21);
            this.cmbDiskConfiguration.TabIndex = 2;
            this.cmbDiskConfiguration.SelectedIndexChanged += new System.EventHandler(this.cmbDiskConfiguration_SelectedIndexChanged);
            // 
            // lblDiskConfiguration
            // 
            this.lblDiskConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDiskConfiguration.Location = new System.Drawing.Point(104, 192);
            this.lblDiskConfiguration.Name = "lblDiskConfiguration";
            this.lblDiskConfiguration.Size = new System.Drawing.Size(136, 16);
            this.lblDiskConfiguration.TabIndex = 15;
            this.lblDiskConfiguration.Text = "Product Type";
            this.lblDiskConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinAveragePercentage
            // 
            this.spinAveragePercentage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.spinAveragePercentage.Location = new System.Drawing.Point(408, 400);
            this.spinAveragePercentage.Name = "spinAveragePercentage";
            this.spinAveragePercentage.Size = new System.Drawing.Size(64, 20);
            this.spinAveragePercentage.TabIndex = 9;
            // 
            // chkDiskShared
            // 
            this.chkDiskShared.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkDiskShared.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkDiskShared.Location = new System.Drawing.Point(104, 376);
            this.chkDiskShared.Name = "chkDiskShared";
            this.chkDiskShared.Size = new System.Drawing.Size(232, 16);
            this.chkDiskShared.TabIndex = 7;
            this.chkDiskShared.Text = "Is this disk shared by other computers? ";
            this.chkDiskShared.CheckedChanged += new System.EventHandler(this.chkDiskShared_CheckedChanged);
            // 
            // lblAveragePercentage
            // 
            this.lblAveragePercentage.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAveragePercentage.Location = new System.Drawing.Point(104, 408);
            this.lblAveragePercentage.Name = "lblAveragePercentage";
            this.lblAveragePercentage.Size = new System.Drawing.Size(320, 16);
            this.lblAveragePercentage.TabIndex = 8;
            this.lblAveragePercentage.Text = "Average percentage of disk bandwidth used by remote users?";
            this.lblAveragePercentage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // spinGlobalAnnualGrowth
            // 
            this.spinGlobalAnnualGrowth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.spinGlobalAnnualGrowth.Location = new System.Drawing.Point(240, 264);
            this.spinGlobalAnnualGrowth.Name = "spinGlobalAnnualGrowth";
            this.spinGlobalAnnualGrowth.Size = new System.Drawing.Size(296, 20);
            this.spinGlobalAnnualGrowth.TabIndex = 4;
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInfo.Location = new System.Drawing.Point(104, 74);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(368, 16);
            this.lblInfo.TabIndex = 12;
            this.lblInfo.Text = "Provide the following details about your volume\'s configuration";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ExternalArraysInformationForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 492);
            this.ControlBox = false;
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.spinGlobalAnnualGrowth);
            this.Controls.Add(this.spinAveragePercentage);
            this.Controls.Add(this.chkDiskShared);
            this.Controls.Add(this.lblAveragePercentage);
            this.Controls.Add(this.cmbDiskConfiguration);
            this.Controls.Add(this.lblDiskConfiguration);
            this.Controls.Add(this.cmbInterface);
            this.Controls.Add(this.txtCapacity);
            this.Controls.Add(this.txtVolumeName);
            this.Controls.Add(this.cmbWorkLoad);
            this.Controls.Add(this.cmbConfiguration);
            this.Controls.Add(this.lblInterface);
            this.Controls.Add(this.lblWorkload);
            this.Controls.Add(this.lblGlobalAnnualGrowth);
            this.Controls.Add(this.lblCapacity);
            this.Controls.Add(this.lblArrayType);
            this.Controls.Add(this.lblVolumeName);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.ButtonPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExternalArraysInformationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ExternalArraysInformationForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ExternalArraysInformationForm_HelpRequested_1);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spinAveragePercentage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinGlobalAnnualGrowth)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

		/// <summary>
		/// Navigates back without running ValidateControlData, so half-filled or out-of-range
		/// values are still copied into the screen object before leaving.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Copy the data from GUI to UILogic Object
				this.UpdateProject();
				//Set the Params to call the UILogic
				LannoriaForm parent = (LannoriaForm )this.MdiParent ;
				// CurrentScreen and Operation tell CallUILogic which screen issued the request and
				// that it is a back move.
				parent.Params.CurrentScreen = EnumScreens.ExternalArrayScreen;
				parent.Params.Operation = EnumOperations.OPR_BACK;


				// Get and set the Node Parameters
				ExternalArrayScreen objScreen = (ExternalArrayScreen) Helper.uiScreen ;
				// Helper.uiScreen is cast before the null test, so a screen object of another type
				// throws InvalidCastException and lands in the catch rather than here.
				if(objScreen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
					return;
				}

				// ParentNodeid is sent empty and NodeID comes from the hidden node-id control on
				// the screen object.
				string exParentNodeId = string.Empty;
				string exNodeId = objScreen.ctrlhiDNodeID.UiData.stringData;
				parent.Params.ParentNodeid = exParentNodeId;
				parent.Params.NodeID = exNodeId;

				//Call the UI Logic
				parent.CallUILogic();
			}
			catch(Exception ex)
			{
				// Any failure from UpdateProject onward, including an error inside CallUILogic, is
				// shown in a message box and the form stays open.
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}

		}

		/// <summary>
		/// Same request as Back_Click but with OPR_NEXT, and only after every field passes
		/// ValidateControlData.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Validate data
				if(!ValidateControlData())
					return;
					
				// Copy the data from GUI to UILogic Object
				this.UpdateProject();
				//Set the Params to call the UILogic
				LannoriaForm parent = (LannoriaForm )this.MdiParent ;
				// UpdateProject has already run, so the UI logic reads the values the user just
				// validated.
				parent.Params.CurrentScreen = EnumScreens.ExternalArrayScreen;
				parent.Params.Operation = EnumOperations.OPR_NEXT;


				// Get and set the Node Parameters
				ExternalArrayScreen objScreen = (ExternalArrayScreen) Helper.uiScreen ;
				if(objScreen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
					return;
				}

				string exParentNodeId = string.Empty;
				string exNodeId = objScreen.ctrlhiDNodeID.UiData.stringData;
				parent.Params.ParentNodeid = exParentNodeId;
				parent.Params.NodeID = exNodeId;

				//Call the UI Logic
				parent.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Checks fields in tab order and returns false at the first failure, after moving focus to
		/// that control; true means every check passed.
		/// </summary>
		private bool ValidateControlData()
		{
			// Only a completely empty name is rejected; a name of spaces passes this check.
			if(txtVolumeName.Text.ToString().Equals(string.Empty))
			{
				MessageBox.Show(GlobalDefinition.ERR_VALID_NAME);
				txtVolumeName.Focus();
				return false;
			}


			bool result = false;
			// Helper.CheckForDouble decides whether the text is a number; when it fails, focus
			// moves to the box and no message is shown from this method.
			result = Helper.CheckForDouble(txtCapacity.Text.ToString());
			if(!result)
			{
				txtCapacity.Focus();
				return false;
			}

			// A parsable but non-positive size is rejected, for example "0" or "-5".
			if(Convert.ToDouble(txtCapacity.Text) <= 0)
			{
				MessageBox.Show(GlobalDefinition.ERR_NOT_DOUBLE);
				txtCapacity.Focus();
				return false;
			}

			ExternalArrayScreen objScreen = (ExternalArrayScreen) Helper.uiScreen ;
			if(objScreen==null)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
				return false;
			}
			// Parsed as a double and narrowed to float to match the type of ctrlddlMaxCapacity's
			// floatData.
			float exDataSizelimit = (float) Convert.ToDouble(txtCapacity.Text);
			// For example, with a maximum of 500 an entry of 600 fails and 500 passes. The maximum
			// and the disk configuration named in the message come from the screen object, which
			// cmbDiskConfiguration_SelectedIndexChanged refreshes on every product-type change.
			if(exDataSizelimit>objScreen.ctrlddlMaxCapacity.UiData.floatData)
			{
				MessageBox.Show("Maximum capacity of \"" + objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.Items[objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.SelectedIndex] + "\" is " + objScreen.ctrlddlMaxCapacity.UiData.floatData.ToString() + "GB.\nPlease enter Data Size less than or equal to maximum capacity.", System.Windows.Forms.Application.ProductName);
				txtCapacity.Focus();
				return false;
			}

            

			// The spinner's Text is checked, not its Value, so any text typed into it is tested as
			// an integer.
			result = Helper.CheckForInt(spinGlobalAnnualGrowth.Text.ToString());
			if(!result)
			{
				this.spinGlobalAnnualGrowth.Focus();
				return false;
			}
			// Accepted values lie inclusively between GlobalDefinition.MIN_ANNUAL_GROWTH and
			// MAX_ANNUAL_GROWTH.
			int intValue = Convert.ToInt32(spinGlobalAnnualGrowth.Text.ToString());
			if(intValue<GlobalDefinition.MIN_ANNUAL_GROWTH || intValue>GlobalDefinition.MAX_ANNUAL_GROWTH)
			{
				MessageBox.Show(GlobalDefinition.ERR_ANN_GROWTH);
				spinGlobalAnnualGrowth.Focus();
				return false;
			}
			result = Helper.CheckForInt(spinAveragePercentage.Text.ToString());
			if(!result)
			{
				this.spinAveragePercentage.Focus();
				return false;
			}
			intValue = Convert.ToInt32(spinAveragePercentage.Text.ToString());
			// The remote-bandwidth percentage is bounded by the same MIN_ANNUAL_GROWTH and
			// MAX_ANNUAL_GROWTH constants, but a failure shows ERR_AVG_BANDWIDTH.
			if(intValue<GlobalDefinition.MIN_ANNUAL_GROWTH || intValue>GlobalDefinition.MAX_ANNUAL_GROWTH)
			{
				MessageBox.Show(GlobalDefinition.ERR_AVG_BANDWIDTH);
				spinAveragePercentage.Focus();
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Pushes the form's values to the screen object and asks the UI logic to refresh this
		/// screen, using the same request as cmbDiskConfiguration_SelectedIndexChanged.
		/// </summary>
		private void cmbArrayType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				 
				// Don't allow the event to be processed while the form is loading
				if(invalid_event)
					return;

				// Copy the data from GUI to UILogic Object
				this.UpdateProject();

				// set paramters to call UILogic
				LannoriaForm parent = (LannoriaForm )this.MdiParent ;
				parent.Params.CurrentScreen = EnumScreens.ExternalArrayScreen;
				parent.Params.Operation = EnumOperations.OPR_REFRESH;

				// get parent node id - send " " because this screen does not add any node
				// as it just write in some fields of parent node
				ExternalArrayScreen objScreen = (ExternalArrayScreen) Helper.uiScreen ;
				if(objScreen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
					return;
				}

				string exParentNodeId = string.Empty;
				string exNodeId = objScreen.ctrlhiDNodeID.UiData.stringData;
				parent.Params.ParentNodeid = exParentNodeId;
				parent.Params.NodeID = exNodeId;

				//Call the UI Logic
				parent.CallUILogic();

			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// A new product type makes the UI logic rebuild this screen through OPR_REFRESH. The
		/// refreshed data, including ctrlddlMaxCapacity used by ValidateControlData, comes back
		/// through the load methods.
		/// </summary>
		private void cmbDiskConfiguration_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Don't allow the event to be processed while the form is loading
				if(invalid_event)
					return;

				// Copy the data from GUI to UILogic Object
				this.UpdateProject();

				// set paramters to call UILogic
				LannoriaForm parent = (LannoriaForm )this.MdiParent ;
				parent.Params.CurrentScreen = EnumScreens.ExternalArrayScreen;
				parent.Params.Operation = EnumOperations.OPR_REFRESH;

				// get parent node id - send " " because this screen does not add any node
				// as it just write in some fields of parent node
				ExternalArrayScreen objScreen = (ExternalArrayScreen) Helper.uiScreen ;
				if(objScreen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
					return;
				}

				string exParentNodeId = string.Empty;
				string exNodeId = objScreen.ctrlhiDNodeID.UiData.stringData;
				parent.Params.ParentNodeid = exParentNodeId;
				parent.Params.NodeID = exNodeId;

				//Call the UI Logic
				parent.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Refresh request after an interface change, built like the disk-configuration one except
		/// for the node id.
		/// </summary>
		private void cmbInterface_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Don't allow the event to be processed while the form is loading
				if(invalid_event)
					return;

				// Copy the data from GUI to UILogic Object
				this.UpdateProject();

				// set paramters to call UILogic
				LannoriaForm parent = (LannoriaForm )this.MdiParent ;
				parent.Params.CurrentScreen = EnumScreens.ExternalArrayScreen;
				parent.Params.Operation = EnumOperations.OPR_REFRESH;
				

				// get parent node id
				ExternalArrayScreen objScreen = (ExternalArrayScreen) Helper.uiScreen ;
				if(objScreen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
					return;
				}

				string exParentNodeId = string.Empty;
				// Unlike the other refresh handlers, NodeID is sent empty here instead of being
				// read from ctrlhiDNodeID.
				string exNodeId = string.Empty;
				exParentNodeId = string.Empty;
				parent.Params.ParentNodeid = exParentNodeId;
				parent.Params.NodeID = exNodeId;

				//Call the UI Logic
				parent.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Maximizes the form inside its MDI parent and hides the minimize and maximize boxes;
		/// layout is suspended while these properties change.
		/// </summary>
		private void ExternalArraysInformationForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				SuspendLayout();
				LannoriaForm parent = (LannoriaForm )this.MdiParent ;
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Sets each control's enabled state from the uiState of the matching control on the screen
		/// object, one EnableState call per control.
		/// </summary>
		internal override void LoadControlState()
        {
            try
            {
                // must have a UILogic object created
                ExternalArrayScreen objScreen = (ExternalArrayScreen)Helper.uiScreen;
                if (objScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
                    return;
                }
                EnableState(txtVolumeName, objScreen.ctrltxtArrayName.uiState.state);
                EnableState(txtCapacity, objScreen.ctrltxtArrayCapacity.uiState.state);
                EnableState(cmbDiskConfiguration, objScreen.ctrlddlDiskConfig.uiState.state);
                EnableState(spinGlobalAnnualGrowth, objScreen.ctrltxtGblAnnGrowth.uiState.state);
                EnableState(cmbWorkLoad, objScreen.ctrlddlWorkload.uiState.state);
                EnableState(cmbInterface, objScreen.ctrlddlInterface.uiState.state);
                EnableState(chkDiskShared, objScreen.ctrlchkDiskSharing.uiState.state);
                EnableState(spinAveragePercentage, objScreen.ctrltxtRmtUsrPrcntDiskBw.uiState.state);
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
		}

		/// <summary>
		/// Copies the screen object into the controls. A field is loaded only when its UiData
		/// format is the expected one, so a field with another format keeps its previous content.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				ExternalArrayScreen objScreen = (ExternalArrayScreen) Helper.uiScreen ;
				if(objScreen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
					return;
				}
				this.Title.Text = objScreen.ctrltxtScreenTitle.UiData.stringData ;
				// formatTitle returns a label, and the Title field is reassigned to that returned
				// label.
				Title = formatTitle(Title);

				// Fields are assigned in order, so an exception partway through, such as an
				// out-of-range spinner value, leaves every later field untouched.
				if(objScreen.ctrltxtArrayName.UiData.format == EnumDataFormat.DF_STRING)
				{
					txtVolumeName.Text = objScreen.ctrltxtArrayName.UiData.stringData.ToString();
				}
				if(objScreen.ctrltxtArrayCapacity.UiData.format == EnumDataFormat.DF_FLOAT)
				{
					txtCapacity.Text = objScreen.ctrltxtArrayCapacity.UiData.floatData.ToString();
				}

				if(objScreen.ctrlddlDiskConfig.UiData.format== EnumDataFormat.DF_DROPDOWNLIST)
				{
					// Each list is cleared and rebuilt from drpdwnLstData in the same order, so
					// SelectedIndex keeps pointing to the same entry on both sides; -1 leaves
					// nothing selected.
					cmbDiskConfiguration.Items.Clear();
					int size= objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.Items.Count;
					for(int i=0;i<size;i++)
					{
						cmbDiskConfiguration.Items.Add(objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.Items[i]);
					}
					// Setting SelectedIndex can raise this combo's SelectedIndexChanged handler,
					// which checks invalid_event before it calls the UI logic.
					cmbDiskConfiguration.SelectedIndex=objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.SelectedIndex;
				}

				if(objScreen.ctrltxtGblAnnGrowth.UiData.format == EnumDataFormat.DF_FLOAT)
				{
					// Converted through its string form, so 12.5f becomes "12.5" and then 12.5m. A
					// value outside the spinner's Minimum and Maximum makes NumericUpDown throw,
					// and the catch reports it.
					spinGlobalAnnualGrowth.Value = Convert.ToDecimal(objScreen.ctrltxtGblAnnGrowth.UiData.floatData.ToString());
				}		
				if(objScreen.ctrlddlWorkload.UiData.format== EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbWorkLoad.Items.Clear();
					int size= objScreen.ctrlddlWorkload.UiData.drpdwnLstData.Items.Count;
					for(int i=0;i<size;i++)
					{
						cmbWorkLoad.Items.Add(objScreen.ctrlddlWorkload.UiData.drpdwnLstData.Items[i]);
					}
					cmbWorkLoad.SelectedIndex=objScreen.ctrlddlWorkload.UiData.drpdwnLstData.SelectedIndex;
				}				
				
				if(objScreen.ctrlddlInterface.UiData.format== EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbInterface.Items.Clear();
					int size= objScreen.ctrlddlInterface.UiData.drpdwnLstData.Items.Count;
					for(int i=0;i<size;i++)
					{
						cmbInterface.Items.Add(objScreen.ctrlddlInterface.UiData.drpdwnLstData.Items[i]);
					}
					cmbInterface.SelectedIndex=objScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedIndex;
				}

				if(objScreen.ctrlchkDiskSharing.UiData.format == EnumDataFormat.DF_BOOL)
				{
				
					// Unchecking here raises chkDiskShared_CheckedChanged, which zeroes the
					// spinner. The stored percentage is assigned afterwards, so it is not lost.
					chkDiskShared.Checked = objScreen.ctrlchkDiskSharing.UiData.boolData;
				}

				if(objScreen.ctrltxtRmtUsrPrcntDiskBw.UiData.format == EnumDataFormat.DF_FLOAT)
				{
					// Written after the checkbox so the saved percentage replaces the zero set by
					// chkDiskShared_CheckedChanged.
					spinAveragePercentage.Value = Convert.ToDecimal(objScreen.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData.ToString());
				}
				// The spinner is usable only while the disk is marked shared (chkDiskShared_CheckedChanged).
				this.spinAveragePercentage.Enabled = chkDiskShared.Checked;

                // The combo's own SelectedIndexChanged handler is empty, so restoring its index
                // here sends no request.
                if (objScreen.ctrlddlConfiguration.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    cmbConfiguration.Items.Clear();
                    int size = objScreen.ctrlddlConfiguration.UiData.drpdwnLstData.Items.Count;
                    for (int i = 0; i < size; i++)
                    {
                        cmbConfiguration.Items.Add(objScreen.ctrlddlConfiguration.UiData.drpdwnLstData.Items[i]);
                    }
                    cmbConfiguration.SelectedIndex = objScreen.ctrlddlConfiguration.UiData.drpdwnLstData.SelectedIndex;
                }

            }
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}

		}


		/// <summary>
		/// Copies each control into the screen object, the reverse of LoadControlData and under the
		/// same format checks. Errors are reported here and not rethrown, so a caller goes on to
		/// call the UI logic with the fields copied before the failure.
		/// </summary>
		private void UpdateProject()
		{
            try
            {
                ExternalArrayScreen objScreen = (ExternalArrayScreen)Helper.uiScreen;
                if (objScreen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE11);
                    return;
                }

                if (objScreen.ctrltxtArrayName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    objScreen.ctrltxtArrayName.UiData.stringData = this.txtVolumeName.Text;
                }
                if (objScreen.ctrltxtArrayCapacity.UiData.format == EnumDataFormat.DF_FLOAT)
                {
                    if (txtCapacity.Text.Equals(string.Empty))
                        objScreen.ctrltxtArrayCapacity.UiData.floatData = 0;
                    else
                        objScreen.ctrltxtArrayCapacity.UiData.floatData = (float)Convert.ToDouble(txtCapacity.Text);
                }

                if (objScreen.ctrlddlDiskConfig.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    // Both the index and the item text are stored. With nothing selected the index
                    // is -1 and the text is empty.
                    objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.SelectedIndex = cmbDiskConfiguration.SelectedIndex;
                    if (cmbDiskConfiguration.SelectedItem != null)
                        objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.SelectedItem = cmbDiskConfiguration.SelectedItem.ToString();
                    else
                        objScreen.ctrlddlDiskConfig.UiData.drpdwnLstData.SelectedItem = string.Empty;
                }
                if (objScreen.ctrltxtGblAnnGrowth.UiData.format == EnumDataFormat.DF_FLOAT)
                {
                    // decimal to double to float; the spinner has no decimal places set, so whole
                    // percentages are stored.
                    objScreen.ctrltxtGblAnnGrowth.UiData.floatData = (float)Convert.ToDouble(spinGlobalAnnualGrowth.Value);
                }
                if (objScreen.ctrlddlWorkload.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    objScreen.ctrlddlWorkload.UiData.drpdwnLstData.SelectedIndex = cmbWorkLoad.SelectedIndex;
                    if (cmbWorkLoad.SelectedItem != null)
                        objScreen.ctrlddlWorkload.UiData.drpdwnLstData.SelectedItem = cmbWorkLoad.SelectedItem.ToString();
                    else
                        objScreen.ctrlddlWorkload.UiData.drpdwnLstData.SelectedItem = string.Empty;
                }

                if (objScreen.ctrlddlInterface.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    objScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedIndex = cmbInterface.SelectedIndex;
                    if (cmbInterface.SelectedItem != null)
                        objScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedItem = cmbInterface.SelectedItem.ToString();
                    else
                        objScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedItem = string.Empty;
                }

                if (objScreen.ctrlchkDiskSharing.UiData.format == EnumDataFormat.DF_BOOL)
                {
                    objScreen.ctrlchkDiskSharing.UiData.boolData = chkDiskShared.Checked;
                }

                if (objScreen.ctrltxtRmtUsrPrcntDiskBw.UiData.format == EnumDataFormat.DF_FLOAT)
                {
                    objScreen.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData = (float)Convert.ToDouble(spinAveragePercentage.Value);
                }

                if (objScreen.ctrlddlConfiguration.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
                {
                    objScreen.ctrlddlConfiguration.UiData.drpdwnLstData.SelectedIndex = cmbConfiguration.SelectedIndex;
                    if (cmbConfiguration.SelectedItem != null)
                        objScreen.ctrlddlConfiguration.UiData.drpdwnLstData.SelectedItem = cmbConfiguration.SelectedItem.ToString();
                    else
                        objScreen.ctrlddlConfiguration.UiData.drpdwnLstData.SelectedItem = string.Empty;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
		}
		/// <summary>
		/// this is call it the text is leaved.validates the text field for special characters
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void txtVolumeName_Leave(object sender, System.EventArgs e)
		{
			//Do the validation
			WinForm.LannoriaBaseForm b=new LannoriaBaseForm();
			// Runs validate_textControls on a separate base-form instance, passing the name box,
			// when focus leaves it.
			b.validate_textControls(txtVolumeName);
		}
		/// <summary>
		/// Swallows the character when the preceding KeyDown flagged it, so it never reaches the
		/// capacity text.
		/// </summary>
		private void txtCapacity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if ( nonNumberEntered == true )
			{
				e.Handled = true; 
			}
		}

		/// <summary>
		/// Allows only top-row digits, keypad digits and Backspace. The '.' key is not among them,
		/// so a typed decimal point is dropped.
		/// </summary>
		private void txtCapacity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nonNumberEntered = false;
			if ( ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)   &&
				(e.KeyCode != Keys.Back))   &&
				(e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) )
			{
				nonNumberEntered = true;
			}		
		}

		private void ExternalArraysInformationForm_HelpRequested_1(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 on this form opens the Array_Configuration.htm topic of
			// GlobalDefinition.HELP_FILE.
			System.Windows.Forms.Help.ShowHelp(this,GlobalDefinition.HELP_FILE,HelpNavigator.Topic,"Array_Configuration.htm");

		}

		/// <summary>
		/// Only a shared disk can have a remote-user bandwidth percentage.
		/// </summary>
		private void chkDiskShared_CheckedChanged(object sender, System.EventArgs e)
		{
			if(chkDiskShared.Checked == true)
			{
				this.spinAveragePercentage.Enabled = true;
			}
			else
			{
				this.spinAveragePercentage.Enabled = false;
				// Zeroed so an unshared disk reaches the screen object with 0 at the next
				// UpdateProject.
				spinAveragePercentage.Value = 0;
			}
		}

        /// <summary>
        /// Subscribed to cmbConfiguration but has no body, so a change there reaches the screen
        /// object only through the next UpdateProject.
        /// </summary>
        private void cmbConfiguration_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Limits the name to 25 characters, whether typed or pasted.
        /// </summary>
        private void txtVolumeName_TextChanged(object sender, EventArgs e)
        {
            if (txtVolumeName.Text.Length > 25)
            {
                MessageBox.Show("External Array name can have maximum of 25 characters");
                // For example, a 30-character paste keeps its first 25 characters. Assigning Text
                // raises TextChanged again, but the new length is 25, so the message appears only
                // once.
                txtVolumeName.Text = txtVolumeName.Text.Substring(0, 25);
                txtVolumeName.Focus();
            }
        }
	}
}
