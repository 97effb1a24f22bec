/*
 * Shows one wizard page inside an MDI frame, where the user sets priority dropdowns and ticks the
 * areas that may be modified. The form mirrors a ParameterScreen object fetched from
 * Helper.uiScreen. LoadControlData copies the title, the list items, the selections and the check
 * states from that object into the controls, and LoadControlState applies its enable states.
 * UpdateProject writes the current selections back. The Next, Back and Calculate buttons set the
 * frame's Params.CurrentScreen and Params.Operation, push the form values with UpdateProject, and
 * then call the frame's CallUILogic, which reads those Params. Three preset links fill four of the
 * dropdowns at once.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic;
namespace WinForm
{
	/// <summary>
	/// LoadControlState and LoadControlData override members of LannoriaBaseForm. EnableState,
	/// formatTitle and strErrorMessage are not declared here, so they also come from that base.
	/// </summary>
	public class RequirementsForm1 : LannoriaBaseForm
	{
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.Button Next;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Button Calculate;
		private System.Windows.Forms.Label lblInfo1;
		private System.Windows.Forms.Label lblCost;
		private System.Windows.Forms.Label lblCapacity;
		private System.Windows.Forms.Label lblManageability;
		private System.Windows.Forms.Label lblPerformance;
		private System.Windows.Forms.Label lblScalability;
		private System.Windows.Forms.Label lblMediaRetention;
		private System.Windows.Forms.Label lblAvailability;
		private System.Windows.Forms.Label lblReliability;
		private System.Windows.Forms.Label lblInfo2;
		/// <summary>
		/// Of the five area checkboxes, HBA, Tape Automation and Tape Device start checked and
		/// Switch and Bridge start disabled. Next and Calculate both stop unless at least one of
		/// the five is checked.
		/// </summary>
		private System.Windows.Forms.CheckBox ckbHBA;
		private System.Windows.Forms.CheckBox ckbSwitch;
		private System.Windows.Forms.CheckBox ckbBridge;
		private System.Windows.Forms.CheckBox ckbTapeDevice;
		private System.Windows.Forms.CheckBox ckbTapeAutomation;
		private System.Windows.Forms.LinkLabel linkCost;
		private System.Windows.Forms.LinkLabel linkCapacity;
		private System.Windows.Forms.LinkLabel libkPerformance;
		private System.Windows.Forms.Label lblDescription;
		/// <summary>
		/// Each of the eight dropdowns is a DropDownList, so the user can only pick existing items.
		/// Manageability, Scalability, Availability and Media Retention, with their labels, are
		/// hidden at design time, yet they are still filled and written back like the visible four.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbCost;
		private System.Windows.Forms.ComboBox cmbPerformance;
		private System.Windows.Forms.ComboBox cmbCapacity;
		private System.Windows.Forms.ComboBox cmbManageability;
		private System.Windows.Forms.ComboBox cmbMediaRetention;
		private System.Windows.Forms.ComboBox cmbAvailability;
		private System.Windows.Forms.ComboBox cmbScalability;
		private System.Windows.Forms.ComboBox cmbReliability;

		/// <summary>
		/// Dispose releases this container only when it is non-null and disposal is explicit.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent only builds the controls with their design-time defaults. The values
		/// from the ParameterScreen appear only once LoadControlData is called.
		/// </summary>
		public RequirementsForm1()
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
			// disposing is true on an explicit Dispose call, which is the only time owned managed
			// components may be touched. On the finalizer path only the base cleanup runs.
			if( disposing )
			{
				if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RequirementsForm1));
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.Calculate = new System.Windows.Forms.Button();
            this.Back = new System.Windows.Forms.Button();
            this.Next = new System.Windows.Forms.Button();
            this.Title = new System.Windows.Forms.Label();
            this.lblInfo1 = new System.Windows.Forms.Label();
            this.lblCost = new System.Windows.Forms.Label();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.lblManageability = new System.Windows.Forms.Label();
            this.lblPerformance = new System.Windows.Forms.Label();
            this.lblScalability = new System.Windows.Forms.Label();
            this.lblMediaRetention = new System.Windows.Forms.Label();
            this.lblAvailability = new System.Windows.Forms.Label();
            this.lblReliability = new System.Windows.Forms.Label();
            this.lblInfo2 = new System.Windows.Forms.Label();
            this.ckbHBA = new System.Windows.Forms.CheckBox();
            this.ckbSwitch = new System.Windows.Forms.CheckBox();
            this.ckbBridge = new System.Windows.Forms.CheckBox();
            this.ckbTapeDevice = new System.Windows.Forms.CheckBox();
            this.ckbTapeAutomation = new System.Windows.Forms.CheckBox();
            this.cmbCost = new System.Windows.Forms.ComboBox();
            this.cmbPerformance = new System.Windows.Forms.ComboBox();
            this.cmbCapacity = new System.Windows.Forms.ComboBox();
            this.cmbManageability = new System.Windows.Forms.ComboBox();
            this.cmbMediaRetention = new System.Windows.Forms.ComboBox();
            this.cmbAvailability = new System.Windows.Forms.ComboBox();
            this.cmbScalability = new System.Windows.Forms.ComboBox();
            this.cmbReliability = new System.Windows.Forms.ComboBox();
            this.linkCost = new System.Windows.Forms.LinkLabel();
            this.linkCapacity = new System.Windows.Forms.LinkLabel();
            this.libkPerformance = new System.Windows.Forms.LinkLabel();
            this.lblDescription = new System.Windows.Forms.Label();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.Calculate);
            this.ButtonPanel.Controls.Add(this.Back);
            this.ButtonPanel.Controls.Add(this.Next);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
            this.ButtonPanel.TabIndex = 13;
            // 
            // Calculate
            // 
            this.Calculate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Calculate.BackColor = System.Drawing.SystemColors.Control;
            this.Calculate.Location = new System.Drawing.Point(338, 8);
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
            this.Back.Location = new System.Drawing.Point(258, 8);
            this.Back.Name = "Back";
            this.Back.Size = new System.Drawing.Size(75, 24);
            this.Back.TabIndex = 0;
            this.Back.Text = "<< Back";
            this.Back.Click += new System.EventHandler(this.Back_Click);
            // 
            // Next
            // 
            this.Next.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Next.BackColor = System.Drawing.SystemColors.Control;
            this.Next.Location = new System.Drawing.Point(419, 8);
            this.Next.Name = "Next";
            this.Next.Size = new System.Drawing.Size(75, 24);
            this.Next.TabIndex = 2;
            this.Next.Text = "Next >>";
            this.Next.Click += new System.EventHandler(this.Next_Click);
            // 
            // Title
            // 
            this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Title.BackColor = System.Drawing.Color.Teal;
            this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Title.Location = new System.Drawing.Point(0, 16);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(592, 23);
            this.Title.TabIndex = 14;
            this.Title.Text = "Requirements 1";
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfo1
            // 
            this.lblInfo1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInfo1.Location = new System.Drawing.Point(68, 108);
            this.lblInfo1.Name = "lblInfo1";
            this.lblInfo1.Size = new System.Drawing.Size(464, 40);
            this.lblInfo1.TabIndex = 15;
            this.lblInfo1.Text = "Identify relevant parameters for your design by selecting the appropriate value i" +
                "n the fields below. A N/A  indicates that parameter will not be used in determin" +
                "ing a solution. A High means that the parameter is important to your solution.";
            this.lblInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCost
            // 
            this.lblCost.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCost.Location = new System.Drawing.Point(148, 164);
            this.lblCost.Name = "lblCost";
            this.lblCost.Size = new System.Drawing.Size(88, 20);
            this.lblCost.TabIndex = 16;
            this.lblCost.Text = "Cost";
            this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCapacity
            // 
            this.lblCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCapacity.Location = new System.Drawing.Point(148, 206);
            this.lblCapacity.Name = "lblCapacity";
            this.lblCapacity.Size = new System.Drawing.Size(88, 20);
            this.lblCapacity.TabIndex = 18;
            this.lblCapacity.Text = "Capacity";
            this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblManageability
            // 
            this.lblManageability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblManageability.Location = new System.Drawing.Point(488, 164);
            this.lblManageability.Name = "lblManageability";
            this.lblManageability.Size = new System.Drawing.Size(88, 20);
            this.lblManageability.TabIndex = 19;
            this.lblManageability.Text = "Manageability";
            this.lblManageability.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblManageability.Visible = false;
            // 
            // lblPerformance
            // 
            this.lblPerformance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblPerformance.Location = new System.Drawing.Point(148, 185);
            this.lblPerformance.Name = "lblPerformance";
            this.lblPerformance.Size = new System.Drawing.Size(88, 20);
            this.lblPerformance.TabIndex = 17;
            this.lblPerformance.Text = "Performance";
            this.lblPerformance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScalability
            // 
            this.lblScalability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblScalability.Location = new System.Drawing.Point(488, 185);
            this.lblScalability.Name = "lblScalability";
            this.lblScalability.Size = new System.Drawing.Size(88, 20);
            this.lblScalability.TabIndex = 21;
            this.lblScalability.Text = "Scalability";
            this.lblScalability.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblScalability.Visible = false;
            // 
            // lblMediaRetention
            // 
            this.lblMediaRetention.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMediaRetention.Location = new System.Drawing.Point(488, 227);
            this.lblMediaRetention.Name = "lblMediaRetention";
            this.lblMediaRetention.Size = new System.Drawing.Size(88, 20);
            this.lblMediaRetention.TabIndex = 23;
            this.lblMediaRetention.Text = "Media Retention";
            this.lblMediaRetention.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMediaRetention.Visible = false;
            // 
            // lblAvailability
            // 
            this.lblAvailability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAvailability.Location = new System.Drawing.Point(488, 206);
            this.lblAvailability.Name = "lblAvailability";
            this.lblAvailability.Size = new System.Drawing.Size(88, 20);
            this.lblAvailability.TabIndex = 22;
            this.lblAvailability.Text = "Availability";
            this.lblAvailability.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblAvailability.Visible = false;
            // 
            // lblReliability
            // 
            this.lblReliability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblReliability.Location = new System.Drawing.Point(148, 227);
            this.lblReliability.Name = "lblReliability";
            this.lblReliability.Size = new System.Drawing.Size(88, 20);
            this.lblReliability.TabIndex = 20;
            this.lblReliability.Text = "Reliability";
            this.lblReliability.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfo2
            // 
            this.lblInfo2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblInfo2.Location = new System.Drawing.Point(68, 268);
            this.lblInfo2.Name = "lblInfo2";
            this.lblInfo2.Size = new System.Drawing.Size(464, 56);
            this.lblInfo2.TabIndex = 27;
            this.lblInfo2.Text = "The lannoria can modify all or part of the existing system in order to meet the solu" +
                "tion requirements. Set the fields below to limit areas that are modified by the " +
                "sizing engine. Placing a check in the box indicates this area can be modified by" +
                " the sizing engine in the determination of a solution.";
            this.lblInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ckbHBA
            // 
            this.ckbHBA.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckbHBA.Checked = true;
            this.ckbHBA.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbHBA.Location = new System.Drawing.Point(68, 340);
            this.ckbHBA.Name = "ckbHBA";
            this.ckbHBA.Size = new System.Drawing.Size(104, 16);
            this.ckbHBA.TabIndex = 8;
            this.ckbHBA.Text = "HBA";
            // 
            // ckbSwitch
            // 
            this.ckbSwitch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckbSwitch.Enabled = false;
            this.ckbSwitch.Location = new System.Drawing.Point(68, 356);
            this.ckbSwitch.Name = "ckbSwitch";
            this.ckbSwitch.Size = new System.Drawing.Size(104, 16);
            this.ckbSwitch.TabIndex = 9;
            this.ckbSwitch.Text = "Switch";
            // 
            // ckbBridge
            // 
            this.ckbBridge.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckbBridge.Enabled = false;
            this.ckbBridge.Location = new System.Drawing.Point(308, 340);
            this.ckbBridge.Name = "ckbBridge";
            this.ckbBridge.Size = new System.Drawing.Size(104, 16);
            this.ckbBridge.TabIndex = 12;
            this.ckbBridge.Text = "Bridge";
            // 
            // ckbTapeDevice
            // 
            this.ckbTapeDevice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckbTapeDevice.Checked = true;
            this.ckbTapeDevice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTapeDevice.Location = new System.Drawing.Point(188, 356);
            this.ckbTapeDevice.Name = "ckbTapeDevice";
            this.ckbTapeDevice.Size = new System.Drawing.Size(104, 16);
            this.ckbTapeDevice.TabIndex = 11;
            this.ckbTapeDevice.Text = "Tape Device";
            // 
            // ckbTapeAutomation
            // 
            this.ckbTapeAutomation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ckbTapeAutomation.Checked = true;
            this.ckbTapeAutomation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbTapeAutomation.Location = new System.Drawing.Point(188, 340);
            this.ckbTapeAutomation.Name = "ckbTapeAutomation";
            this.ckbTapeAutomation.Size = new System.Drawing.Size(116, 16);
            this.ckbTapeAutomation.TabIndex = 10;
            this.ckbTapeAutomation.Text = "Tape Automation";
            // 
            // cmbCost
            // 
            this.cmbCost.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbCost.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCost.Location = new System.Drawing.Point(68, 164);
            this.cmbCost.Name = "cmbCost";
            this.cmbCost.Size = new System.Drawing.Size(80, 21);
            this.cmbCost.TabIndex = 0;
            // 
            // cmbPerformance
            // 
            this.cmbPerformance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbPerformance.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPerformance.Location = new System.Drawing.Point(68, 185);
            this.cmbPerformance.Name = "cmbPerformance";
            this.cmbPerformance.Size = new System.Drawing.Size(80, 21);
            this.cmbPerformance.TabIndex = 1;
            // 
            // cmbCapacity
            // 
            this.cmbCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbCapacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCapacity.Location = new System.Drawing.Point(68, 206);
            this.cmbCapacity.Name = "cmbCapacity";
            this.cmbCapacity.Size = new System.Drawing.Size(80, 21);
            this.cmbCapacity.TabIndex = 2;
            // 
            // cmbManageability
            // 
            this.cmbManageability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbManageability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbManageability.Location = new System.Drawing.Point(408, 164);
            this.cmbManageability.Name = "cmbManageability";
            this.cmbManageability.Size = new System.Drawing.Size(80, 21);
            this.cmbManageability.TabIndex = 3;
            this.cmbManageability.Visible = false;
            // 
            // cmbMediaRetention
            // 
            this.cmbMediaRetention.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbMediaRetention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediaRetention.Location = new System.Drawing.Point(408, 227);
            this.cmbMediaRetention.Name = "cmbMediaRetention";
            this.cmbMediaRetention.Size = new System.Drawing.Size(80, 21);
            this.cmbMediaRetention.TabIndex = 7;
            this.cmbMediaRetention.Visible = false;
            // 
            // cmbAvailability
            // 
            this.cmbAvailability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbAvailability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAvailability.Location = new System.Drawing.Point(408, 206);
            this.cmbAvailability.Name = "cmbAvailability";
            this.cmbAvailability.Size = new System.Drawing.Size(80, 21);
            this.cmbAvailability.TabIndex = 6;
            this.cmbAvailability.Visible = false;
            // 
            // cmbScalability
            // 
            this.cmbScalability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbScalability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScalability.Location = new System.Drawing.Point(408, 185);
            this.cmbScalability.Name = "cmbScalability";
            this.cmbScalability.Size = new System.Drawing.Size(80, 21);
            this.cmbScalability.TabIndex = 5;
            this.cmbScalability.Visible = false;
            // 
            // cmbReliability
            // 
            this.cmbReliability.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbReliability.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReliability.Location = new System.Drawing.Point(68, 227);
            this.cmbReliability.Name = "cmbReliability";
            this.cmbReliability.Size = new System.Drawing.Size(80, 21);
            this.cmbReliability.TabIndex = 4;
            // 
            // linkCost
            // 
            this.linkCost.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkCost.Location = new System.Drawing.Point(248, 164);
            this.linkCost.Name = "linkCost";
            this.linkCost.Size = new System.Drawing.Size(128, 20);
            this.linkCost.TabIndex = 24;
            this.linkCost.TabStop = true;
            this.linkCost.Text = "Preset for Cost";
            this.linkCost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCost_LinkClicked);
            // 
            // linkCapacity
            // 
            this.linkCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkCapacity.Location = new System.Drawing.Point(248, 206);
            this.linkCapacity.Name = "linkCapacity";
            this.linkCapacity.Size = new System.Drawing.Size(128, 20);
            this.linkCapacity.TabIndex = 25;
            this.linkCapacity.TabStop = true;
            this.linkCapacity.Text = "Preset for Capacity";
            this.linkCapacity.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCapacity_LinkClicked);
            // 
            // libkPerformance
            // 
            this.libkPerformance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.libkPerformance.Location = new System.Drawing.Point(248, 185);
            this.libkPerformance.Name = "libkPerformance";
            this.libkPerformance.Size = new System.Drawing.Size(128, 20);
            this.libkPerformance.TabIndex = 26;
            this.libkPerformance.TabStop = true;
            this.libkPerformance.Text = "Preset for Performance";
            this.libkPerformance.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.libkPerformance_LinkClicked);
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDescription.Location = new System.Drawing.Point(64, 370);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(208, 23);
            this.lblDescription.TabIndex = 28;
            this.lblDescription.Text = "(At least one box must be checked)";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RequirementsForm1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 492);
            this.ControlBox = false;
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.libkPerformance);
            this.Controls.Add(this.linkCapacity);
            this.Controls.Add(this.linkCost);
            this.Controls.Add(this.cmbMediaRetention);
            this.Controls.Add(this.cmbAvailability);
            this.Controls.Add(this.cmbScalability);
            this.Controls.Add(this.cmbReliability);
            this.Controls.Add(this.cmbManageability);
            this.Controls.Add(this.cmbCapacity);
            this.Controls.Add(this.cmbPerformance);
            this.Controls.Add(this.cmbCost);
            this.Controls.Add(this.ckbTapeDevice);
            this.Controls.Add(this.ckbTapeAutomation);
            this.Controls.Add(this.ckbBridge);
            this.Controls.Add(this.ckbSwitch);
            this.Controls.Add(this.ckbHBA);
            this.Controls.Add(this.lblInfo2);
            this.Controls.Add(this.lblScalability);
            this.Controls.Add(this.lblMediaRetention);
            this.Controls.Add(this.lblAvailability);
            this.Controls.Add(this.lblReliability);
            this.Controls.Add(this.lblPerformance);
            this.Controls.Add(this.lblManageability);
            this.Controls.Add(this.lblCapacity);
            this.Controls.Add(this.lblCost);
            this.Controls.Add(this.lblInfo1);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RequirementsForm1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.RequirementsForm1_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RequirementsForm1_HelpRequested);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Next Button Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Next_Click(object sender, System.EventArgs e)
		{
			// Any exception in the handler, including a failed cast of MdiParent, ends as a
			// message box and is not rethrown. Navigation simply does not happen.
			try
			{
                // All five boxes are tested, including Switch and Bridge, which start disabled but
                // can still be checked by LoadControlData. For example, with only Tape Device
                // checked the test is false and the page proceeds.
                if (!ckbHBA.Checked && !ckbTapeAutomation.Checked && !ckbBridge.Checked && !ckbSwitch.Checked && !ckbTapeDevice.Checked)
                {
                    MessageBox.Show("At least one box must be checked");
                    return;
                }
				// The control values are pushed into the ParameterScreen before Params is changed,
				// so CallUILogic works on what the user sees. UpdateProject catches and reports
				// its own errors, so this handler continues even when that push fails.
				UpdateProject();
				// A null MdiParent casts to null and then fails on Params with a
				// NullReferenceException. A parent of another type fails the cast itself. The
				// catch below handles both.
				LannoriaForm frameForm = (LannoriaForm)this.MdiParent;
				// Specify next screen to display
				frameForm.Params.CurrentScreen = EnumScreens.ParameterScreen;
				// All three buttons target the parameter screen and differ only in Operation,
				// which tells CallUILogic what to do.
				frameForm.Params.Operation = EnumOperations.OPR_NEXT;
				// Instantiate next screen UILogic and execute event
				ParameterScreen sc = (ParameterScreen)Helper.uiScreen;
				// Params has already been changed when this returns, so a later call sees OPR_NEXT as
				// the operation.
				if(sc == null)
				{
					// Error if the UILogic class is not instantiated
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE21);
					return;
				}
				// Must come after both Params assignments, because CallUILogic acts on
				// CurrentScreen and Operation as set above.
				frameForm.CallUILogic();
			}//End Try
			catch(Exception excp)
			{
				// Display the error message
				MessageBox.Show("Error Message : "+excp.Message, "Error Message");
			}
		}//End Next_Click(object sender, System.EventArgs e)


		/// <summary>
		/// Back Button Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Back_Click(object sender, System.EventArgs e)
		{
			// Back has no at-least-one-checkbox test, so the user can leave the page with every
			// area unchecked.
			try
			{
                // Params is set before UpdateProject here, the reverse of Next. Both orders end
                // with the same state before CallUILogic.
                LannoriaForm frameForm = (LannoriaForm)this.MdiParent;

                //Specify next screen to display
                frameForm.Params.CurrentScreen = EnumScreens.ParameterScreen;
                frameForm.Params.Operation = EnumOperations.OPR_BACK;

                // Instantiate next screen UILogic and execute event
                ParameterScreen sc = (ParameterScreen)Helper.uiScreen;
                // The current selections are saved even when going back, so returning to this page
                // can show them again through LoadControlData.
                UpdateProject();
                if (sc == null)
                {
                    //Error if the UILogic class is not instantiated
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE21);
                    return;
                }
				else
				{
					// Only reached when the ParameterScreen exists. The frame then acts on
					// OPR_BACK.
					frameForm.CallUILogic();
				}
			}//End Try
			catch(Exception excp)
			{
				// Display the error message
				MessageBox.Show("Error Message : "+excp.Message, "Error Message");
			}
		}//End Back_Click(object sender, System.EventArgs e)

			
		/// <summary>
		/// Calculate Button Click
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Calculate_Click(object sender, System.EventArgs e)
		{
			try
			{
                // This is the same five-checkbox test as Next, repeated because Calculate can be
                // pressed without going through Next.
                if (!ckbHBA.Checked && !ckbTapeAutomation.Checked && !ckbBridge.Checked && !ckbSwitch.Checked && !ckbTapeDevice.Checked)
                {
                    MessageBox.Show("At least one box must be checked");
                    return;
                }
                // The cast and the Params assignments happen only after the checkbox test passes.
                // If the test fails, Params is left as it was.
                LannoriaForm frameForm = (LannoriaForm)this.MdiParent;
                 
				// Specify next screen to display
				frameForm.Params.CurrentScreen = EnumScreens.ParameterScreen;
				// OPR_CALCULATE makes CallUILogic start the sizing calculation instead of moving to
				// another page.
				frameForm.Params.Operation = EnumOperations.OPR_CALCULATE;
                // Instantiate next screen UILogic and execute event
				ParameterScreen sc = (ParameterScreen)Helper.uiScreen;
				// Returning here happens after Params has been set but before the observer is
				// installed or any data is pushed.
				if(sc == null)
				{
					// Error if the UILogic class is not instantiated
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE21);
					return;
				}
				
				// ProgressObserver is static on UIScreen, so this form's SimulationProgress
				// replaces any earlier observer for every screen. It is set before CallUILogic so
				// the run started by OPR_CALCULATE has somewhere to report progress.
				Lannoria.UILogic.Screens.UIScreen.ProgressObserver = new SimulationProgress(this);

				// Here UpdateProject runs only after the ParameterScreen null check has passed,
				// right before the frame is invoked.
				UpdateProject();				
				frameForm.CallUILogic();
                

			}//End Try
			catch(Exception excp)
			{
				// Display the error message
				MessageBox.Show("Error Message : "+excp.Message, "Error Message");
			}
		}//End Calculate_Click(object sender, System.EventArgs e)


		/// <summary>
		/// Program Loading
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void RequirementsForm1_Load(object sender, System.EventArgs e)
		{
			// Layout is suspended while the window state changes so the form is laid out once, at
			// ResumeLayout.
			try
			{
				// Suspend the Layout the Form
				this.SuspendLayout();

				// The cast makes a parent that is not a LannoriaForm fail here with an
				// InvalidCastException, which is caught below.
				LannoriaForm frameForm = (LannoriaForm) this.MdiParent;
                // Inside an MDI frame, Maximized makes the page fill the parent's client area. The
                // box flags match the designer settings.
                this.WindowState = FormWindowState.Maximized;
                this.MaximizeBox = false;
                this.MinimizeBox = false;

				// Resume the layout
				this.ResumeLayout();
			}//End Try
			catch(Exception excp)
			{
				// Display the error message
				MessageBox.Show("Error Message : "+excp.Message, "Error Message");
			}
		}//End RequirementsForm1_Load(object sender, System.EventArgs e)

		/// <summary>
		/// Load the State of the Controls
		/// </summary>
		internal override void LoadControlState()
		{
			// Errors are reported and swallowed, so a missing ctrl member leaves the remaining
			// controls with their previous enable state.
			try
			{
				
				// Each load method fetches the ParameterScreen afresh from Helper.uiScreen, so
				// they all work on whatever screen object is current at the time of the call.
				ParameterScreen sc = (ParameterScreen)Helper.uiScreen;
				if(sc == null)
				{
					// Error if the UILogic class is not instantiated
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE21);
					return;
				}
				
				// Enable/Disable controls
				this.EnableState(this.cmbCost, sc.ctrlddlCost.uiState.state);
				this.EnableState(this.cmbPerformance, sc.ctrlddlPerformance.uiState.state);
				this.EnableState(this.cmbCapacity, sc.ctrlddlCapacity.uiState.state);
				this.EnableState(this.cmbManageability, sc.ctrlddlManageability.uiState.state);
				this.EnableState(this.cmbReliability, sc.ctrlddlReliability.uiState.state);
				this.EnableState(this.cmbScalability, sc.ctrlddlScalability.uiState.state);
				this.EnableState(this.cmbAvailability, sc.ctrlddlAvaialibilty.uiState.state);
				this.EnableState(this.cmbMediaRetention, sc.ctrlddlMediaRetention.uiState.state);
				// The checkbox enable states come from the matching ctrlchk members. The Calculate
				// button and the preset links are not touched here.
				this.EnableState(this.ckbHBA, sc.ctrlchkHBA.uiState.state);
				this.EnableState(this.ckbSwitch, sc.ctrlchkSwitch.uiState.state);
				this.EnableState(this.ckbTapeAutomation, sc.ctrlchkTapeAutomation.uiState.state);
				this.EnableState(this.ckbTapeDevice, sc.ctrlchkTapeDevice.uiState.state);
				this.EnableState(this.ckbBridge, sc.ctrlchkBridge.uiState.state);
			}//End try
			catch(Exception excp)
			{
				// Display the error message
				MessageBox.Show("Error Message : "+excp.Message, "Error Message");
			}
		}//End LoadControlState()


		/// <summary>
		/// Load the Data of the Controls
		/// </summary>
		internal override void LoadControlData()
		{
			// Any exception stops the load at that point. Controls later in the sequence keep
			// their old items, selections and check states.
			try
			{
				// Class the Business Logic Layer
				ParameterScreen sc = (ParameterScreen)Helper.uiScreen;
				if(sc == null)
				{
					// Error if the UILogic class is not instantiated
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE21);
					return;
				}
				// formatTitle receives the label and its returned Label replaces the Title field.
				// Later uses of Title refer to whatever it returned.
				this.Title.Text = sc.ctrltxtScreenTitle.UiData.stringData;
				Title = formatTitle(Title);			

				// Cost
				if(sc.ctrlddlCost.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					// The list is cleared before adding so that repeated loads do not stack
					// duplicates. For example, loading a 3-item list twice still gives 3 items.
					this.cmbCost.Items.Clear();
					int	cmbCostItemsCount = sc.ctrlddlCost.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbCostItemsCount; index++)
					{
						this.cmbCost.Items.Add(sc.ctrlddlCost.UiData.drpdwnLstData.Items[index]);
					}
					// The stored index is applied only when there are items. A ComboBox accepts an
					// index from -1 to Count-1 only, so with 3 items a stored index of 3 throws
					// ArgumentOutOfRangeException and ends the whole load in the catch.
					if(this.cmbCost.Items.Count > 0)
					{
						this.cmbCost.SelectedIndex = sc.ctrlddlCost.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						// On an empty ComboBox only -1 is accepted as SelectedIndex, so
						// DEFAULT_INDEX must hold -1 for this branch not to throw.
						this.cmbCost.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// Performance
				if(sc.ctrlddlPerformance.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					// Each dropdown follows the same pattern. When the data format is not
					// DF_DROPDOWNLIST, the block is skipped and the control keeps whatever items
					// and selection it had.
					this.cmbPerformance.Items.Clear();
					int cmbPerformanceItemsCount = sc.ctrlddlPerformance.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbPerformanceItemsCount; index++)
					{
						this.cmbPerformance.Items.Add(sc.ctrlddlPerformance.UiData.drpdwnLstData.Items[index]);
					}

					if(this.cmbPerformance.Items.Count > 0)
					{
						this.cmbPerformance.SelectedIndex = sc.ctrlddlPerformance.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						this.cmbPerformance.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// Capacity
				if(sc.ctrlddlCapacity.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					this.cmbCapacity.Items.Clear();
					int	cmbCapacityItemsCount = sc.ctrlddlCapacity.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbCapacityItemsCount; index++)
					{
						this.cmbCapacity.Items.Add(sc.ctrlddlCapacity.UiData.drpdwnLstData.Items[index]);
					}

					if(this.cmbCapacity.Items.Count > 0)
					{
						this.cmbCapacity.SelectedIndex = sc.ctrlddlCapacity.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						this.cmbCapacity.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// Manageability
				if(sc.ctrlddlManageability.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					// Manageability is invisible, but it is still loaded so that its stored
					// selection survives the round trip through UpdateProject.
					this.cmbManageability.Items.Clear();
					int cmbManageabilityItemsCount = sc.ctrlddlManageability.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbManageabilityItemsCount; index++)
					{
						this.cmbManageability.Items.Add(sc.ctrlddlManageability.UiData.drpdwnLstData.Items[index]);
					}

					if(this.cmbManageability.Items.Count > 0)
					{
						this.cmbManageability.SelectedIndex = sc.ctrlddlManageability.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						this.cmbManageability.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// Reliability
				if(sc.ctrlddlReliability.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					this.cmbReliability.Items.Clear();
					int cmbReliablityItemCount = sc.ctrlddlReliability.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbReliablityItemCount; index++)
					{
						this.cmbReliability.Items.Add(sc.ctrlddlReliability.UiData.drpdwnLstData.Items[index]);
					}

					if(this.cmbReliability.Items.Count > 0)
					{
						this.cmbReliability.SelectedIndex = sc.ctrlddlReliability.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						this.cmbReliability.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// Scalability
				if(sc.ctrlddlScalability.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					this.cmbScalability.Items.Clear();
					int cmbscalabilityItemsCount = sc.ctrlddlScalability.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbscalabilityItemsCount; index++)
					{
						this.cmbScalability.Items.Add(sc.ctrlddlScalability.UiData.drpdwnLstData.Items[index]);
					}

					if(this.cmbScalability.Items.Count > 0)
					{
						this.cmbScalability.SelectedIndex = sc.ctrlddlScalability.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						this.cmbScalability.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// Availability
				if(sc.ctrlddlAvaialibilty.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					// The data member is spelled ctrlddlAvaialibilty in the ParameterScreen, while
					// the form control is cmbAvailability.
					this.cmbAvailability.Items.Clear();
					int cmbAvailabilityItemsCount = sc.ctrlddlAvaialibilty.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbAvailabilityItemsCount; index++)
					{
						this.cmbAvailability.Items.Add(sc.ctrlddlAvaialibilty.UiData.drpdwnLstData.Items[index]);
					}

					if(this.cmbAvailability.Items.Count >0)
					{
						this.cmbAvailability.SelectedIndex = sc.ctrlddlAvaialibilty.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						this.cmbAvailability.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// Media Retention
				if(sc.ctrlddlMediaRetention.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					this.cmbMediaRetention.Items.Clear();
					int cmbMediaRetentionItemsCount = sc.ctrlddlMediaRetention.UiData.drpdwnLstData.Items.Count;
					for(int index=0; index<cmbMediaRetentionItemsCount; index++)
					{
						this.cmbMediaRetention.Items.Add(sc.ctrlddlMediaRetention.UiData.drpdwnLstData.Items[index]);
					}

					if(this.cmbMediaRetention.Items.Count > 0)
					{
						this.cmbMediaRetention.SelectedIndex = sc.ctrlddlMediaRetention.UiData.drpdwnLstData.SelectedIndex;
					}
					else
					{
						this.cmbMediaRetention.SelectedIndex = GlobalDefinition.DEFAULT_INDEX;
					}
				}

				// HBA
				if(sc.ctrlchkHBA.UiData.format == EnumDataFormat.DF_BOOL)
				{
					// A checkbox is set only for DF_BOOL data. Otherwise it keeps its current
					// value, which on a new form is the designer default (HBA checked).
					this.ckbHBA.Checked = sc.ctrlchkHBA.UiData.boolData;
				}

				// Switch
				if(sc.ctrlchkSwitch.UiData.format == EnumDataFormat.DF_BOOL)
				{
					this.ckbSwitch.Checked = sc.ctrlchkSwitch.UiData.boolData;
				}

				// Tape Automation
				if(sc.ctrlchkTapeAutomation.UiData.format == EnumDataFormat.DF_BOOL)
				{
					this.ckbTapeAutomation.Checked = sc.ctrlchkTapeAutomation.UiData.boolData;
				}

				// Tape Device
				if(sc.ctrlchkTapeDevice.UiData.format == EnumDataFormat.DF_BOOL)
				{
					this.ckbTapeDevice.Checked = sc.ctrlchkTapeDevice.UiData.boolData;
				}

				// Bridge
				if(sc.ctrlchkBridge.UiData.format == EnumDataFormat.DF_BOOL)
				{
					this.ckbBridge.Checked = sc.ctrlchkBridge.UiData.boolData;
				}

				if(sc.ctrltbCalculate.UiData.format == EnumDataFormat.DF_BOOL)
				{
					// This value is overwritten by the IsPreferenceScreenVisited test further down
					// whenever the load reaches it.
					this.Calculate.Enabled = sc.ctrltbCalculate.UiData.boolData;
				}

				// Error Message
				if(sc.ctrlstrErrorMessage.UiData.stringData != "")
				{
					// Only an exact empty string maps to String.Empty. A null stringData is
					// unequal to "" and is copied through as null.
					strErrorMessage = sc.ctrlstrErrorMessage.UiData.stringData;
				}
				else
				{
					strErrorMessage = String.Empty;
				}

				// This is the last assignment to Calculate.Enabled in the load, so this flag
				// decides whether Calculate can be pressed.
				if(sc.IsPreferenceScreenVisited == true)
				{
					this.Calculate.Enabled = true;
				}
				else
				{
					this.Calculate.Enabled = false;
				}
			}//End Try
			catch(Exception excp)
			{
				// Display the error message
				MessageBox.Show("Error Message : "+excp.Message, "Error Message");
			}
		}//End LoadControlData()

		/// <summary>
		/// Update the Project class in UILogic
		/// </summary>
		private void UpdateProject()
		{
			// Errors are shown and swallowed here, so callers go on to CallUILogic even if only
			// part of the data was written back.
			try
			{
				// Class the Business Logic Layer
				ParameterScreen sc = (ParameterScreen)Helper.uiScreen;
				// When the screen is missing, nothing is written, and the caller may show the same
				// message again from its own check.
				if(sc == null)
				{
					//Error if the UILogic class is not instantiated
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE21);
					return;
				}
				
				if(sc.ctrlddlCost.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					// The index is stored first. With no selection it is -1, SelectedItem is null,
					// and the stored item text becomes String.Empty.
					sc.ctrlddlCost.UiData.drpdwnLstData.SelectedIndex = this.cmbCost.SelectedIndex;
					if (this.cmbCost.SelectedItem != null)
					{
						sc.ctrlddlCost.UiData.drpdwnLstData.SelectedItem = this.cmbCost.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlCost.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}
				}
				if(sc.ctrlddlPerformance.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					sc.ctrlddlPerformance.UiData.drpdwnLstData.SelectedIndex = this.cmbPerformance.SelectedIndex;
					if (this.cmbPerformance.SelectedItem != null)
					{
						sc.ctrlddlPerformance.UiData.drpdwnLstData.SelectedItem = this.cmbPerformance.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlPerformance.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}		
				}
				if(sc.ctrlddlCapacity.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					sc.ctrlddlCapacity.UiData.drpdwnLstData.SelectedIndex = this.cmbCapacity.SelectedIndex;
					if (this.cmbCapacity.SelectedItem != null)
					{
						sc.ctrlddlCapacity.UiData.drpdwnLstData.SelectedItem = this.cmbCapacity.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlCapacity.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}
				}
				if(sc.ctrlddlManageability.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					// Hidden dropdowns are written back too. Their index is whatever
					// LoadControlData last set, since the user cannot change them.
					sc.ctrlddlManageability.UiData.drpdwnLstData.SelectedIndex = this.cmbManageability.SelectedIndex;
					if(this.cmbManageability.SelectedItem != null)
					{
						sc.ctrlddlManageability.UiData.drpdwnLstData.SelectedItem = this.cmbManageability.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlManageability.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}
				}
				if(sc.ctrlddlReliability.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					sc.ctrlddlReliability.UiData.drpdwnLstData.SelectedIndex = this.cmbReliability.SelectedIndex;
					if(this.cmbReliability.SelectedItem != null)
					{
						sc.ctrlddlReliability.UiData.drpdwnLstData.SelectedItem = this.cmbReliability.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlReliability.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}
				}
				if(sc.ctrlddlScalability.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					sc.ctrlddlScalability.UiData.drpdwnLstData.SelectedIndex = this.cmbScalability.SelectedIndex;
					if(this.cmbScalability.SelectedItem != null)
					{
						sc.ctrlddlScalability.UiData.drpdwnLstData.SelectedItem = this.cmbScalability.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlScalability.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}
				}
				if(sc.ctrlddlAvaialibilty.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					sc.ctrlddlAvaialibilty.UiData.drpdwnLstData.SelectedIndex = this.cmbAvailability.SelectedIndex;
					if(this.cmbAvailability.SelectedItem != null)
					{
						sc.ctrlddlAvaialibilty.UiData.drpdwnLstData.SelectedItem = this.cmbAvailability.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlAvaialibilty.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}
				}
				if(sc.ctrlddlMediaRetention.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{
					sc.ctrlddlMediaRetention.UiData.drpdwnLstData.SelectedIndex = this.cmbMediaRetention.SelectedIndex;
					if(this.cmbMediaRetention.SelectedItem != null)
					{
						sc.ctrlddlMediaRetention.UiData.drpdwnLstData.SelectedItem = this.cmbMediaRetention.SelectedItem.ToString();
					}
					else
					{
						sc.ctrlddlMediaRetention.UiData.drpdwnLstData.SelectedItem = String.Empty;
					}
				}
				// Check states go back only for controls whose data format is DF_BOOL, mirroring
				// the load side, so no other format is overwritten with a bool.
				if(sc.ctrlchkHBA.UiData.format == EnumDataFormat.DF_BOOL)
				{
					sc.ctrlchkHBA.UiData.boolData = this.ckbHBA.Checked;
				}
				if(sc.ctrlchkSwitch.UiData.format == EnumDataFormat.DF_BOOL)
				{
					sc.ctrlchkSwitch.UiData.boolData = this.ckbSwitch.Checked;
				}
				if(sc.ctrlchkTapeAutomation.UiData.format == EnumDataFormat.DF_BOOL)
				{
					sc.ctrlchkTapeAutomation.UiData.boolData = this.ckbTapeAutomation.Checked;
				}
				if(sc.ctrlchkTapeDevice.UiData.format == EnumDataFormat.DF_BOOL)
				{
					sc.ctrlchkTapeDevice.UiData.boolData = this.ckbTapeDevice.Checked;
				}
				if(sc.ctrlchkBridge.UiData.format == EnumDataFormat.DF_BOOL)
				{
					sc.ctrlchkBridge.UiData.boolData = this.ckbBridge.Checked;
				}
				

			}//End Try
			catch(Exception excp)
			{
				// Display the error message
				MessageBox.Show("Error Message : "+excp.Message, "Error Message");
			}
		}//End UpdateProject()

        private void RequirementsForm1_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // F1 on the form opens the Setting_Parameters.htm topic in the help file named by
            // GlobalDefinition.HELP_FILE.
            System.Windows.Forms.Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Setting_Parameters.htm");		
        }

        /// <summary>
        /// The presets use the GlobalDefinition PARAM constants directly as item positions, so each
        /// dropdown's list must have its items in that order. A list too short for a constant
        /// throws here, and this handler has no catch.
        /// </summary>
        private void linkCost_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The Cost preset gives Cost HIGH, Performance and Capacity LOW, and Reliability N/A.
            // The hidden dropdowns are left unchanged.
            cmbCost.SelectedIndex = GlobalDefinition.PARAM_HIGH;
            cmbPerformance.SelectedIndex = GlobalDefinition.PARAM_LOW;
            cmbCapacity.SelectedIndex = GlobalDefinition.PARAM_LOW;
            cmbReliability.SelectedIndex = GlobalDefinition.PARAM_NA;
        }

        /// <summary>
        /// The change stays in the controls only. The ParameterScreen sees it at the next Next,
        /// Back or Calculate, through UpdateProject.
        /// </summary>
        private void linkCapacity_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The Capacity preset gives Capacity HIGH, Cost and Performance LOW, and Reliability
            // N/A.
            cmbCost.SelectedIndex = GlobalDefinition.PARAM_LOW;
            cmbPerformance.SelectedIndex = GlobalDefinition.PARAM_LOW;
            cmbCapacity.SelectedIndex = GlobalDefinition.PARAM_HIGH;
            cmbReliability.SelectedIndex = GlobalDefinition.PARAM_NA;
        }

        private void libkPerformance_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The Performance preset is the only one that sets Reliability to MEDIUM rather than
            // N/A, alongside Performance HIGH and Cost and Capacity LOW.
            cmbCost.SelectedIndex = GlobalDefinition.PARAM_LOW;
            cmbPerformance.SelectedIndex = GlobalDefinition.PARAM_HIGH;
            cmbCapacity.SelectedIndex = GlobalDefinition.PARAM_LOW;
            cmbReliability.SelectedIndex = GlobalDefinition.PARAM_MEDIUM;
        }		
	}
}
