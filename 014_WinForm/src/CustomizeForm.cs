/*
 * Shows the Customize step as an MDI child: a media type drop-down, a check-box list of configured
 * tape devices, and radio-selected drop-downs of supported tape devices. Values flow one way from
 * the CustomizeScreen object held in Helper.uiScreen into the controls through LoadControlData and
 * LoadControlState, and back the other way through UpdateProject. Each action button then sets
 * CurrentScreen and an operation code on the parent form's Params before calling CallUILogic. Add,
 * Recalculate and a media type change run UpdateProject before that call, so the screen object
 * holds the form's current choices when the logic runs. The checked radio button decides which
 * device drop-down's selection is written back.
 */
namespace WinForm
{
	/// <summary>
	/// Summary description for CustomizeForm.
	/// </summary>
	public class CustomizeForm : WinForm.LannoriaBaseForm
	{
		/// <summary>
		/// Docked to the bottom of the form; holds only the Back and Next buttons.
		/// </summary>
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblDriveType;
		private System.Windows.Forms.Label lblDesc1;
		private System.Windows.Forms.Label lblTapeDevices;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColTape;
		private System.Windows.Forms.ColumnHeader ColDrives;
		private System.Windows.Forms.ColumnHeader ColTapes;
		private System.Windows.Forms.ColumnHeader ColAllocation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Rows are added in the same order as the screen's tapedevInfoList, so a row index doubles
		/// as a list index in Copy_Click, btnDelete_Click and UpdateProject.
		/// </summary>
		private System.Windows.Forms.ListView lstCustomizeListView;
		private System.Windows.Forms.ComboBox cmbTapeLibraries;
		private System.Windows.Forms.ComboBox cmbTapeDrive;
		private System.Windows.Forms.ComboBox cmbTapeEnclosures;
		private System.Windows.Forms.ComboBox cmbTapeAutoloader;
		private System.Windows.Forms.ComboBox cmbMediaType;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnAdd;
		/// <summary>
		/// The four radio buttons pick which supported-device drop-down is active; the library
		/// button starts checked.
		/// </summary>
		private System.Windows.Forms.RadioButton rdBtnTapeLibrary;
		private System.Windows.Forms.RadioButton rdBtnTapeDrive;
		/// <summary>
		/// Hidden in the designer, so the enclosure path can only be reached from code;
		/// SettingControlStates ignores it.
		/// </summary>
		private System.Windows.Forms.RadioButton rdBtnTapeEnclosure;
		private System.Windows.Forms.RadioButton rdBtnAutoloader;
		/// <summary>
		/// Labelled Recalculate and wired to btnRecommended_Click; it starts disabled.
		/// </summary>
		private System.Windows.Forms.Button btnCalculate;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        ///  Constructor for the CustomizeForm class.
        /// </summary>
		public CustomizeForm()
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
			// Managed components are released only on an explicit Dispose, not on finalization.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CustomizeForm));
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.Title = new System.Windows.Forms.Label();
            this.lblDriveType = new System.Windows.Forms.Label();
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.cmbMediaType = new System.Windows.Forms.ComboBox();
            this.lblTapeDevices = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lstCustomizeListView = new System.Windows.Forms.ListView();
            this.ColSelect = new System.Windows.Forms.ColumnHeader();
            this.ColTape = new System.Windows.Forms.ColumnHeader();
            this.ColDrives = new System.Windows.Forms.ColumnHeader();
            this.ColTapes = new System.Windows.Forms.ColumnHeader();
            this.ColAllocation = new System.Windows.Forms.ColumnHeader();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rdBtnTapeLibrary = new System.Windows.Forms.RadioButton();
            this.rdBtnTapeDrive = new System.Windows.Forms.RadioButton();
            this.rdBtnTapeEnclosure = new System.Windows.Forms.RadioButton();
            this.rdBtnAutoloader = new System.Windows.Forms.RadioButton();
            this.cmbTapeLibraries = new System.Windows.Forms.ComboBox();
            this.cmbTapeDrive = new System.Windows.Forms.ComboBox();
            this.cmbTapeEnclosures = new System.Windows.Forms.ComboBox();
            this.cmbTapeAutoloader = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCalculate = new System.Windows.Forms.Button();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnBack);
            this.ButtonPanel.Controls.Add(this.btnNext);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 496);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(592, 32);
            this.ButtonPanel.TabIndex = 23;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Location = new System.Drawing.Point(338, 4);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 24);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "<< Back";
            this.btnBack.Click += new System.EventHandler(this.Back_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnNext.Location = new System.Drawing.Point(419, 4);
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
            this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Title.Location = new System.Drawing.Point(0, 16);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(592, 23);
            this.Title.TabIndex = 24;
            this.Title.Text = "Customize";
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDriveType
            // 
            this.lblDriveType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDriveType.BackColor = System.Drawing.Color.Teal;
            this.lblDriveType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblDriveType.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblDriveType.Location = new System.Drawing.Point(0, 48);
            this.lblDriveType.Name = "lblDriveType";
            this.lblDriveType.Size = new System.Drawing.Size(592, 24);
            this.lblDriveType.TabIndex = 25;
            this.lblDriveType.Text = "Configured Drive Type";
            this.lblDriveType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDesc1
            // 
            this.lblDesc1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDesc1.Location = new System.Drawing.Point(0, 72);
            this.lblDesc1.Name = "lblDesc1";
            this.lblDesc1.Size = new System.Drawing.Size(384, 23);
            this.lblDesc1.TabIndex = 26;
            this.lblDesc1.Text = "To change the drive type, select an alternative from the dropdown box";
            this.lblDesc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbMediaType
            // 
            this.cmbMediaType.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbMediaType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMediaType.Location = new System.Drawing.Point(0, 96);
            this.cmbMediaType.Name = "cmbMediaType";
            this.cmbMediaType.Size = new System.Drawing.Size(112, 21);
            this.cmbMediaType.TabIndex = 27;
            this.cmbMediaType.SelectedIndexChanged += new System.EventHandler(this.cmbMediaType_SelectedIndexChanged);
            // 
            // lblTapeDevices
            // 
            this.lblTapeDevices.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTapeDevices.BackColor = System.Drawing.Color.Teal;
            this.lblTapeDevices.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTapeDevices.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblTapeDevices.Location = new System.Drawing.Point(0, 120);
            this.lblTapeDevices.Name = "lblTapeDevices";
            this.lblTapeDevices.Size = new System.Drawing.Size(592, 23);
            this.lblTapeDevices.TabIndex = 28;
            this.lblTapeDevices.Text = "Configured Tape Devices";
            this.lblTapeDevices.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Location = new System.Drawing.Point(0, 152);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(584, 23);
            this.label1.TabIndex = 29;
            this.label1.Text = "The following tape devices are supported in your current configuration. Select a" +
                "n option below to modify the tape device";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lstCustomizeListView
            // 
            this.lstCustomizeListView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lstCustomizeListView.CheckBoxes = true;
            this.lstCustomizeListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                    this.ColSelect,
                                                                                                    this.ColTape,
                                                                                                    this.ColDrives,
                                                                                                    this.ColTapes,
                                                                                                    this.ColAllocation});
            this.lstCustomizeListView.FullRowSelect = true;
            this.lstCustomizeListView.Location = new System.Drawing.Point(0, 176);
            this.lstCustomizeListView.MultiSelect = false;
            this.lstCustomizeListView.Name = "lstCustomizeListView";
            this.lstCustomizeListView.Size = new System.Drawing.Size(592, 104);
            this.lstCustomizeListView.TabIndex = 30;
            this.lstCustomizeListView.View = System.Windows.Forms.View.Details;
            // 
            // ColSelect
            // 
            this.ColSelect.Text = "Select";
            // 
            // ColTape
            // 
            this.ColTape.Text = "Tape Device";
            this.ColTape.Width = 245;
            // 
            // ColDrives
            // 
            this.ColDrives.Text = "Drives";
            this.ColDrives.Width = 80;
            // 
            // ColTapes
            // 
            this.ColTapes.Text = "Tapes";
            this.ColTapes.Width = 73;
            // 
            // ColAllocation
            // 
            this.ColAllocation.Text = "Drives Allocation";
            this.ColAllocation.Width = 101;
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnCopy.Location = new System.Drawing.Point(219, 280);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 24);
            this.btnCopy.TabIndex = 31;
            this.btnCopy.Text = " Copy >>";
            this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnDelete.Location = new System.Drawing.Point(299, 280);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 24);
            this.btnDelete.TabIndex = 32;
            this.btnDelete.Text = " Delete >>";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.BackColor = System.Drawing.Color.Teal;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.label2.Location = new System.Drawing.Point(0, 312);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(592, 24);
            this.label2.TabIndex = 33;
            this.label2.Text = "All Supported Tape Devices";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.Location = new System.Drawing.Point(0, 336);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 34;
            this.label3.Text = "Select tape device.";
            // 
            // rdBtnTapeLibrary
            // 
            this.rdBtnTapeLibrary.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rdBtnTapeLibrary.Checked = true;
            this.rdBtnTapeLibrary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdBtnTapeLibrary.Location = new System.Drawing.Point(8, 360);
            this.rdBtnTapeLibrary.Name = "rdBtnTapeLibrary";
            this.rdBtnTapeLibrary.Size = new System.Drawing.Size(104, 16);
            this.rdBtnTapeLibrary.TabIndex = 35;
            this.rdBtnTapeLibrary.TabStop = true;
            this.rdBtnTapeLibrary.Text = "Tape Libraries";
            this.rdBtnTapeLibrary.Click += new System.EventHandler(this.rdBtnTapeLibrary_Click);
            // 
            // rdBtnTapeDrive
            // 
            this.rdBtnTapeDrive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rdBtnTapeDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdBtnTapeDrive.Location = new System.Drawing.Point(8, 384);
            this.rdBtnTapeDrive.Name = "rdBtnTapeDrive";
            this.rdBtnTapeDrive.Size = new System.Drawing.Size(104, 16);
            this.rdBtnTapeDrive.TabIndex = 36;
            this.rdBtnTapeDrive.Text = "Tape Drives";
            this.rdBtnTapeDrive.Click += new System.EventHandler(this.rdBtnTapeDrive_Click);
            // 
            // rdBtnTapeEnclosure
            // 
            this.rdBtnTapeEnclosure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rdBtnTapeEnclosure.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdBtnTapeEnclosure.Location = new System.Drawing.Point(8, 432);
            this.rdBtnTapeEnclosure.Name = "rdBtnTapeEnclosure";
            this.rdBtnTapeEnclosure.Size = new System.Drawing.Size(168, 16);
            this.rdBtnTapeEnclosure.TabIndex = 37;
            this.rdBtnTapeEnclosure.Text = "Tape Arrays & Enclosures";
            this.rdBtnTapeEnclosure.Visible = false;
            this.rdBtnTapeEnclosure.Click += new System.EventHandler(this.rdBtnTapeEnclosure_Click);
            // 
            // rdBtnAutoloader
            // 
            this.rdBtnAutoloader.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rdBtnAutoloader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rdBtnAutoloader.Location = new System.Drawing.Point(8, 408);
            this.rdBtnAutoloader.Name = "rdBtnAutoloader";
            this.rdBtnAutoloader.Size = new System.Drawing.Size(168, 16);
            this.rdBtnAutoloader.TabIndex = 38;
            this.rdBtnAutoloader.Text = "Autoloaders";
            this.rdBtnAutoloader.Click += new System.EventHandler(this.rdBtnAutoloader_Click);
            // 
            // cmbTapeLibraries
            // 
            this.cmbTapeLibraries.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbTapeLibraries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTapeLibraries.Location = new System.Drawing.Point(176, 360);
            this.cmbTapeLibraries.Name = "cmbTapeLibraries";
            this.cmbTapeLibraries.Size = new System.Drawing.Size(248, 21);
            this.cmbTapeLibraries.TabIndex = 39;
            // 
            // cmbTapeDrive
            // 
            this.cmbTapeDrive.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbTapeDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTapeDrive.Location = new System.Drawing.Point(176, 384);
            this.cmbTapeDrive.Name = "cmbTapeDrive";
            this.cmbTapeDrive.Size = new System.Drawing.Size(248, 21);
            this.cmbTapeDrive.TabIndex = 40;
            // 
            // cmbTapeEnclosures
            // 
            this.cmbTapeEnclosures.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbTapeEnclosures.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTapeEnclosures.Location = new System.Drawing.Point(176, 432);
            this.cmbTapeEnclosures.Name = "cmbTapeEnclosures";
            this.cmbTapeEnclosures.Size = new System.Drawing.Size(248, 21);
            this.cmbTapeEnclosures.TabIndex = 41;
            this.cmbTapeEnclosures.Visible = false;
            // 
            // cmbTapeAutoloader
            // 
            this.cmbTapeAutoloader.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmbTapeAutoloader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTapeAutoloader.Location = new System.Drawing.Point(176, 408);
            this.cmbTapeAutoloader.Name = "cmbTapeAutoloader";
            this.cmbTapeAutoloader.Size = new System.Drawing.Size(248, 21);
            this.cmbTapeAutoloader.TabIndex = 42;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnAdd.Location = new System.Drawing.Point(204, 464);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 24);
            this.btnAdd.TabIndex = 43;
            this.btnAdd.Text = "Add >>";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCalculate
            // 
            this.btnCalculate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCalculate.BackColor = System.Drawing.SystemColors.Control;
            this.btnCalculate.Enabled = false;
            this.btnCalculate.Location = new System.Drawing.Point(288, 464);
            this.btnCalculate.Name = "btnCalculate";
            this.btnCalculate.Size = new System.Drawing.Size(88, 24);
            this.btnCalculate.TabIndex = 44;
            this.btnCalculate.Text = "Recalculate >>";
            this.btnCalculate.Click += new System.EventHandler(this.btnRecommended_Click);
            // 
            // CustomizeForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 528);
            this.ControlBox = false;
            this.Controls.Add(this.btnCalculate);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.cmbTapeAutoloader);
            this.Controls.Add(this.cmbTapeEnclosures);
            this.Controls.Add(this.cmbTapeDrive);
            this.Controls.Add(this.cmbTapeLibraries);
            this.Controls.Add(this.rdBtnAutoloader);
            this.Controls.Add(this.rdBtnTapeEnclosure);
            this.Controls.Add(this.rdBtnTapeDrive);
            this.Controls.Add(this.rdBtnTapeLibrary);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lstCustomizeListView);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTapeDevices);
            this.Controls.Add(this.cmbMediaType);
            this.Controls.Add(this.lblDesc1);
            this.Controls.Add(this.lblDriveType);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CustomizeForm";
            this.Load += new System.EventHandler(this.CustomizeForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.CustomizeForm_HelpRequested);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Form Load Event Handler
        /// </summary>
        private void CustomizeForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.SuspendLayout();

				// Casts the MDI parent; an exception is thrown here if the form is not hosted by a
				// LannoriaForm.
				LannoriaForm parent = (LannoriaForm) this.MdiParent;
				// Fills the MDI client area while keeping the minimize and maximize boxes hidden.
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ResumeLayout();
			}
			catch(System.Exception ex)
			{
				// Any failure during load is reported in a message box instead of propagating.
				System.Windows.Forms.MessageBox.Show("Error Message : "+ ex.Message, "Error Message");
			}
        }

		/// <summary>
		/// Applies the UI state the screen holds for each control to its matching WinForms control
		/// through EnableState, one call per screen control.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				// Without a CustomizeScreen in Helper.uiScreen there is nothing to map, so an
				// error is shown and no state is applied.
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}

				EnableState (cmbMediaType, screen.ctrlddlMediaType.uiState.state);
				EnableState (lstCustomizeListView, screen.ctrllstTapeDevice.uiState.state);
				EnableState (cmbTapeLibraries, screen.ctrlddlTapeAutomation.uiState.state);
				EnableState (cmbTapeDrive, screen.ctrlddlTapeDrives.uiState.state);
				EnableState (cmbTapeEnclosures, screen.ctrlddlTapeArray.uiState.state);
				EnableState (cmbTapeAutoloader, screen.ctrlddlTapeAutoloader.uiState.state);

			}
			catch (System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Copies the screen's data into the controls, then fixes up which radio button and
		/// drop-down are active.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				Lannoria.UILogic.Screens.CustomizeScreen screen = 
						(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}
                Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
                // formatTitle returns a label that replaces the Title field, so later code uses
                // whatever label it returns.
                Title = formatTitle(Title);
               
				// Each block below runs only when the screen control carries drop-down or
				// tape-device-list data; otherwise the form control keeps its previous contents.
				if(screen.ctrlddlMediaType.UiData.format==
					Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
                    cmbMediaType.Items.Clear();
					foreach(string item in screen.ctrlddlMediaType.UiData.drpdwnLstData.Items)
					{
						cmbMediaType.Items.Add(item);
					}
					// Setting SelectedIndex raises cmbMediaType_SelectedIndexChanged, which only
					// triggers a refresh when the new item differs from the one the screen holds.
					cmbMediaType.SelectedIndex = (int) screen.
								ctrlddlMediaType.UiData.drpdwnLstData.SelectedIndex;
                }
				if(screen.ctrllstTapeDevice.UiData.format ==
					Lannoria.UILogic.EnumDataFormat.DF_TAPEDEVICEINFOLIST)
				{
					lstCustomizeListView.Items.Clear();
					foreach(Lannoria.UILogic.Screens.Control.UIData.ComplexData.TapeDeviceInfo Info in 
						screen.ctrllstTapeDevice.UiData.tapedevInfoList)
					{
						// The first cell is left blank for the check-box "Select" column; the last
						// cell is filled with GlobalDefinition.VIEW instead of an allocation
						// value.
						string[] temp = new string[]{"",Info.TapeDevice,Info.Drives.ToString(),Info.Tapes.ToString(),
														WinForm.GlobalDefinition.VIEW};
						lstCustomizeListView.Items.Add(new System.Windows.Forms.ListViewItem(temp,0));
					}
					// Copy and Delete need at least one row to act on, so they are disabled for an
					// empty list.
					if(screen.ctrllstTapeDevice.UiData.tapedevInfoList.Count == 0)
					{
						btnCopy.Enabled = false;
						btnDelete.Enabled = false;
					}
					else
					{
						btnCopy.Enabled = true;
						btnDelete.Enabled = true;
					}
				}
				if(screen.ctrlddlTapeAutomation.UiData.format==
					Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbTapeLibraries . Items . Clear();
					foreach(string item in screen.ctrlddlTapeAutomation.UiData.drpdwnLstData.Items)
					{
						cmbTapeLibraries.Items.Add(item);
					}
					cmbTapeLibraries.SelectedIndex = (int) screen.
								ctrlddlTapeAutomation.UiData.drpdwnLstData.SelectedIndex;

					// A drop-down with no items is disabled; the radio-based logic after
					// SettingControlStates may override this.
					if(screen.ctrlddlTapeAutomation.UiData.drpdwnLstData.Items.Count == 0)
					{
						cmbTapeLibraries.Enabled = false;
					}
					else
					{
						cmbTapeLibraries.Enabled = true;
					}
				}
				if(screen.ctrlddlTapeDrives.UiData.format==
					Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
                    cmbTapeDrive.Items.Clear();
					foreach(string item in screen.ctrlddlTapeDrives.UiData.drpdwnLstData.Items)
					{
						cmbTapeDrive.Items.Add(item);
						}
					cmbTapeDrive.SelectedIndex = (int) screen.
								ctrlddlTapeDrives.UiData.drpdwnLstData.SelectedIndex;
					if(screen.ctrlddlTapeDrives.UiData.drpdwnLstData.Items.Count == 0)
					{
						cmbTapeDrive.Enabled = false;
					}
					else
					{
						cmbTapeDrive.Enabled = true;
					}
                }
				if(screen.ctrlddlTapeArray.UiData.format==
					Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
                    cmbTapeEnclosures.Items.Clear();
					foreach(string item in screen.ctrlddlTapeArray.UiData.drpdwnLstData.Items)
					{
						cmbTapeEnclosures.Items.Add(item);
					}
					cmbTapeEnclosures.SelectedIndex = (int) screen.
								ctrlddlTapeArray.UiData.drpdwnLstData.SelectedIndex;
					if(screen.ctrlddlTapeArray.UiData.drpdwnLstData.Items.Count == 0)
					{
						cmbTapeEnclosures.Enabled = false;
					}
					else
					{
						cmbTapeEnclosures.Enabled = true;
					}
                }
				if(screen.ctrlddlTapeAutoloader.UiData.format ==
						Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
                    cmbTapeAutoloader.Items.Clear();
					foreach(string item in screen.ctrlddlTapeAutoloader.UiData.drpdwnLstData.Items)
					{
						cmbTapeAutoloader.Items.Add(item);
					}
					cmbTapeAutoloader.SelectedIndex = (int) screen.
						ctrlddlTapeAutoloader.UiData.drpdwnLstData.SelectedIndex;
					if(screen.ctrlddlTapeAutoloader.UiData.drpdwnLstData.Items.Count == 0)
					{
						cmbTapeAutoloader.Enabled = false;
					}
					else
					{
						cmbTapeAutoloader.Enabled = true;
					}
				}
				// Keeps the screen's error text in strErrorMessage, or clears it when the screen
				// reports none.
				if(screen.ctrlstrErrorMessage.UiData.stringData != string.Empty)
				{
					strErrorMessage = screen.ctrlstrErrorMessage.UiData.stringData;
				}
				else
				{
					strErrorMessage = string.Empty;
				}

				// The radio fix-up must run after the drop-downs are filled, because it decides by
				// their item counts.
				SettingControlStates();
				// Only the drop-down of the checked radio button stays enabled; when none is
				// checked, the count-based Enabled values set above remain.
				if(rdBtnTapeDrive.Checked == true)
				{
					cmbTapeDrive.Enabled = true;
					cmbTapeAutoloader.Enabled = false;
					cmbTapeLibraries.Enabled = false;
				}
				if(rdBtnAutoloader.Checked == true)
				{
					cmbTapeAutoloader.Enabled = true;
					cmbTapeLibraries.Enabled = false;
					cmbTapeDrive.Enabled = false;
				}
				if(rdBtnTapeLibrary.Checked == true)
				{
					cmbTapeLibraries.Enabled = true;
					cmbTapeAutoloader.Enabled = false;
					cmbTapeDrive.Enabled = false;
				}
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ ex.Message, "Error Message");
			}
        }

		/// <summary>
		/// Moves the radio selection one step away from an empty drop-down, in the order library,
		/// drive, autoloader, back to library. Example: library checked and cmbTapeLibraries empty
		/// leads to drive checked, even if cmbTapeDrive is also empty, because only one step is
		/// taken.
		/// </summary>
		private void SettingControlStates()
		{
			// With no radio checked, the library option becomes the starting point for the checks
			// below.
			if((rdBtnTapeLibrary.Checked == false) &&
				(rdBtnTapeDrive.Checked==false) && (rdBtnAutoloader.Checked == false))
			{
				rdBtnTapeLibrary.Checked=true;
			}
			if(rdBtnTapeLibrary.Checked == true)
			{
				if(cmbTapeLibraries.Items.Count <= 0)
				{
					rdBtnTapeDrive.Checked=true;
				}
			}
			else if(rdBtnTapeDrive.Checked == true)
			{
				if(cmbTapeDrive.Items.Count <= 0)
				{
					rdBtnAutoloader.Checked = true;
				}
			}
			else if(rdBtnAutoloader.Checked == true)
			{
				if(cmbTapeAutoloader.Items.Count <= 0)
				{
					rdBtnTapeLibrary.Checked=true;
				}
			}
			// When all three drop-downs are empty, no radio button is left checked.
			if((cmbTapeLibraries.Items.Count <= 0) && 
				(cmbTapeDrive.Items.Count <= 0) && 
				(cmbTapeAutoloader.Items.Count <= 0))
			{
				rdBtnTapeLibrary.Checked=false;
				rdBtnTapeDrive.Checked=false;
				rdBtnAutoloader.Checked = false;
			}
		}

		/// <summary>
		/// Writes the form's current choices back into the screen object before an operation is
		/// sent to the UI logic.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}

                if (screen.ctrlddlMediaType.UiData.format==
                    Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
				{
                    // The index is copied even when nothing is selected (-1), and the item text
                    // becomes empty in that case.
                    screen.ctrlddlMediaType.UiData.drpdwnLstData.SelectedIndex = cmbMediaType.SelectedIndex;
                    if (cmbMediaType.SelectedItem != null)
                    {
                        screen.ctrlddlMediaType.UiData.drpdwnLstData.SelectedItem = cmbMediaType.SelectedItem.ToString();
                    }
                    else
                    {
                        screen.ctrlddlMediaType.UiData.drpdwnLstData.SelectedItem = string.Empty;
                    }
				}
				if(screen.ctrllstTapeDevice.UiData.format ==
					Lannoria.UILogic.EnumDataFormat.DF_TAPEDEVICEINFOLIST)
				{
					// The list is rebuilt from the list view rows, so row order and list order
					// stay the same for later index lookups.
					screen.ctrllstTapeDevice.UiData.tapedevInfoList.Clear();
					for(int i=0; i<lstCustomizeListView.Items.Count; i++)
					{
						Lannoria.UILogic.Screens.Control.UIData.ComplexData.TapeDeviceInfo tInfo = new 
							Lannoria.UILogic.Screens.Control.UIData.ComplexData.TapeDeviceInfo();
						tInfo.TapeDevice = lstCustomizeListView.Items[i].SubItems[1].Text.ToString();
						// Drives and Tapes are parsed from the cell text; text that is not an
						// integer throws, and the catch below reports it after the list has
						// already been cleared.
						tInfo.Drives = System.Convert.ToInt32(lstCustomizeListView.Items[i].SubItems[2].Text);
						tInfo.Tapes = System.Convert.ToInt32(lstCustomizeListView.Items[i].SubItems[3].Text);
						// SubItems[4] holds the text written by LoadControlData,
						// GlobalDefinition.VIEW, unless the row was changed elsewhere.
						tInfo.DriveAllocation = lstCustomizeListView.Items[i].SubItems[4].Text.ToString();
						screen.ctrllstTapeDevice.UiData.tapedevInfoList.Add(tInfo);
					}
				}
				// Only the checked radio's drop-down keeps its selection; the others get index -1.
				// Example: autoloader checked leaves the library, drive and enclosure indexes at
				// -1 and copies the autoloader index.
				if(rdBtnTapeLibrary.Checked == true)
				{
					if(screen.ctrlddlTapeAutomation.UiData.format==
						Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
					{
						screen.ctrlddlTapeAutomation.UiData.drpdwnLstData.SelectedIndex = 
											cmbTapeLibraries.SelectedIndex;
						// A disabled drop-down stores an empty item text even when it shows a
						// selection.
						if(cmbTapeLibraries.SelectedItem != null &&
							cmbTapeLibraries.Enabled == true)
						{
							screen.ctrlddlTapeAutomation.UiData.drpdwnLstData.SelectedItem = 
											cmbTapeLibraries.SelectedItem.ToString();
						}
						else
						{
							screen.ctrlddlTapeAutomation.UiData.drpdwnLstData.SelectedItem = 
								string.Empty;
						}
					}
				}
				else
				{
					screen.ctrlddlTapeAutomation.UiData.drpdwnLstData.SelectedIndex = -1;
				}
				if(rdBtnTapeDrive.Checked == true)
				{
					if(screen.ctrlddlTapeDrives.UiData.format==
						Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
					{
						screen.ctrlddlTapeDrives.UiData.drpdwnLstData.SelectedIndex = 
							cmbTapeDrive.SelectedIndex;
						if(cmbTapeDrive.SelectedItem != null &&
							cmbTapeDrive.Enabled == true)
						{
							screen.ctrlddlTapeDrives.UiData.drpdwnLstData.SelectedItem = 
								cmbTapeDrive.SelectedItem.ToString();
						}
						else
						{
							screen.ctrlddlTapeDrives.UiData.drpdwnLstData.SelectedItem = 
								string.Empty;
						}
					}
				}
				else
				{
					screen.ctrlddlTapeDrives.UiData.drpdwnLstData.SelectedIndex = -1;
				}
				if(rdBtnTapeEnclosure.Checked==true)
				{
					if(screen.ctrlddlTapeArray.UiData.format==
						Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
					{
						screen.ctrlddlTapeArray.UiData.drpdwnLstData.SelectedIndex = 
							cmbTapeEnclosures.SelectedIndex;
						if(cmbTapeEnclosures.SelectedItem != null &&
							cmbTapeEnclosures.Enabled == true)
						{
							screen.ctrlddlTapeArray.UiData.drpdwnLstData.SelectedItem = 
							cmbTapeEnclosures.SelectedItem.ToString();
						}
						else
						{
							screen.ctrlddlTapeArray.UiData.drpdwnLstData.SelectedItem = 
									string.Empty;
						}
					}
				}
				else
				{
					// The enclosure index is reset whenever its hidden radio button is not
					// checked, without checking the data format.
					screen.ctrlddlTapeArray.UiData.drpdwnLstData.SelectedIndex = -1;
				}
				if(rdBtnAutoloader.Checked == true)
				{
					if(screen.ctrlddlTapeAutoloader.UiData.format ==
						Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
					{
						screen.ctrlddlTapeAutoloader.UiData.drpdwnLstData.SelectedIndex = 
							cmbTapeAutoloader.SelectedIndex;
						if(cmbTapeAutoloader.SelectedItem != null &&
							cmbTapeAutoloader.Enabled == true)
						{
							screen.ctrlddlTapeAutoloader.UiData.drpdwnLstData.SelectedItem = 
								cmbTapeAutoloader.SelectedItem.ToString();
						}
						else
						{
							screen.ctrlddlTapeAutoloader.UiData.drpdwnLstData.SelectedItem = 
								string.Empty;
						}
					}
				}
				else
				{
					screen.ctrlddlTapeAutoloader.UiData.drpdwnLstData.SelectedIndex = -1;
				}
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ex.Message, "Error Message");
			}
        }

		/// <summary>
		/// Sends the Next operation for this screen to the UI logic; CallUILogic runs only if the
		/// screen object exists.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				LannoriaForm parent = (LannoriaForm) this.MdiParent;
				// CurrentScreen and Operation must be set before CallUILogic, which acts on these
				// Params.
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.CustomizeScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEXT;

				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
                }
                parent.CallUILogic();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ex.Message, "Error Message");
			}
        }

		/// <summary>
		/// Sends the Back operation for this screen, in the same pattern as Next_Click.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				LannoriaForm parent = (LannoriaForm) this.MdiParent;
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.CustomizeScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_BACK;

				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}
				parent.CallUILogic();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ex.Message, "Error Message");
			}
        }

		/// <summary>
		/// Copy works on exactly one checked row: none shows ERR_MESSAGE1, more than one shows
		/// ERR_EXT_ARRAY_SCREEN_COPY.
		/// </summary>
		private void Copy_Click(object sender, System.EventArgs e)
		{
			try
			{
				int TapeDevice = lstCustomizeListView.CheckedIndices.Count;
				if(TapeDevice <= 0)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				else if(TapeDevice > 1)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_EXT_ARRAY_SCREEN_COPY);
					return;
				}
				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}
				int Index = lstCustomizeListView.CheckedIndices[0];
				// Marks the matching tapedevInfoList entry by the checked row's index, relying on
				// the rows matching the list order set by LoadControlData.
				screen.ctrllstTapeDevice.UiData.tapedevInfoList[Index].IsSelected = true;
				LannoriaForm parent = (LannoriaForm) this.MdiParent;
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.CustomizeScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_COPY;
				parent.CallUILogic();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ex.Message, "Error Message");
			}
        }
        
		/// <summary>
		/// Marks every checked row's matching list entry as selected, then sends the Delete
		/// operation.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			 try
			{
				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}
				int TapeDevice = lstCustomizeListView.CheckedIndices.Count;
				if(TapeDevice <= 0)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE1);
				}
				// Example: rows 0 and 2 checked sets IsSelected on tapedevInfoList[0] and
				// tapedevInfoList[2].
				for(int i=0; i<TapeDevice; i++)
				{
					int Index = lstCustomizeListView.CheckedIndices[i];
					screen.ctrllstTapeDevice.UiData.tapedevInfoList[Index].IsSelected = true;	
				}
				LannoriaForm parent = (LannoriaForm) this.MdiParent;
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.CustomizeScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_DELETE;
				parent.CallUILogic();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ex.Message, "Error Message");
			}
        }

		/// <summary>
		/// Saves the form's choices through UpdateProject, then sends the New operation so the UI
		/// logic can add the chosen device.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				// UpdateProject runs first so the selected drop-down item is in the screen object
				// when CallUILogic reads it.
				UpdateProject();
				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				LannoriaForm parent = (LannoriaForm) this.MdiParent;
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.CustomizeScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEW;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}

				parent.CallUILogic();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ex.Message, "Error Message");
			}
        }

		/// <summary>
		/// Handles the Recalculate button: saves the form's choices, then sends the Refresh
		/// operation.
		/// </summary>
		private void btnRecommended_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();
				LannoriaForm parent = (LannoriaForm) this.MdiParent;
				parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.CustomizeScreen;
				parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_REFRESH;

				Lannoria.UILogic.Screens.CustomizeScreen screen = 
					(Lannoria.UILogic.Screens.CustomizeScreen) Helper.uiScreen;
				if(screen == null)
				{
					System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
					return;
				}
				parent.CallUILogic();
			}
			catch(System.Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("Error Message : "+ex.Message, "Error Message");
			}		
		}
        
		/// <summary>
		/// Each radio handler sets every radio button and drop-down explicitly, so exactly one
		/// option and its drop-down are active after a click.
		/// </summary>
		private void rdBtnTapeLibrary_Click(object sender, System.EventArgs e)
		{
			rdBtnTapeLibrary.Checked = true;
			cmbTapeLibraries.Enabled = true;
			rdBtnTapeDrive.Checked = false;
			cmbTapeDrive.Enabled=false;
			rdBtnTapeEnclosure.Checked = false;
			cmbTapeEnclosures.Enabled = false;
			rdBtnAutoloader.Checked = false;
			cmbTapeAutoloader.Enabled = false;
        }
        
		private void rdBtnTapeDrive_Click(object sender, System.EventArgs e)
		{
			rdBtnTapeLibrary.Checked = false;
			cmbTapeLibraries.Enabled=false;
			rdBtnTapeDrive.Checked = true;
			cmbTapeDrive.Enabled =true;
			rdBtnTapeEnclosure.Checked = false;
			cmbTapeEnclosures.Enabled = false;
			rdBtnAutoloader.Checked = false;
			cmbTapeAutoloader.Enabled = false;
        }

		private void rdBtnTapeEnclosure_Click(object sender, System.EventArgs e)
		{
			rdBtnTapeLibrary.Checked = false;
			cmbTapeLibraries.Enabled=false;
			rdBtnTapeDrive.Checked = false;
			cmbTapeDrive.Enabled=false;
			rdBtnTapeEnclosure.Checked = true;
			cmbTapeEnclosures.Enabled = true;
			rdBtnAutoloader.Checked = false;
			cmbTapeAutoloader.Enabled = false;
        }

		private void rdBtnAutoloader_Click(object sender, System.EventArgs e)
		{
			rdBtnTapeLibrary.Checked = false;
			cmbTapeLibraries.Enabled=false;
			rdBtnTapeDrive.Checked = false;
			cmbTapeDrive.Enabled=false;
			rdBtnTapeEnclosure.Checked = false;
			cmbTapeEnclosures.Enabled = false;
			rdBtnAutoloader.Checked = true;
			cmbTapeAutoloader.Enabled = true;
		}

		/// <summary>
		/// Opens the "Customize.htm" topic in the help file named by GlobalDefinition.HELP_FILE
		/// whenever help is requested on this form.
		/// </summary>
		private void CustomizeForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{		
			System.Windows.Forms.Help.ShowHelp(this, WinForm.GlobalDefinition.HELP_FILE,
				System.Windows.Forms.HelpNavigator.Topic, "Customize.htm");
		}

        /// <summary>
        /// Handler for Media Type drop down 
        /// </summary>
        private void cmbMediaType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // invalid_event lets other code switch this handler off while the form changes the
                // combo box itself.
                if (invalid_event)
                {
                    return;
                }
                Lannoria.UILogic.Screens.CustomizeScreen screen =
                    (Lannoria.UILogic.Screens.CustomizeScreen)Helper.uiScreen;
                if (screen == null)
                {
                    System.Windows.Forms.MessageBox.Show(WinForm.GlobalDefinition.ERR_MESSAGE31);
                    return;
                }
                // An unchanged media type causes no save and no refresh.
                if (screen.ctrlddlMediaType.UiData.drpdwnLstData.SelectedItem.Equals(cmbMediaType.SelectedItem))
                {
                    // both the item are same just return..
                    return;
                }
                // first save the project
                UpdateProject();
                // set the screen params
                LannoriaForm parent = (LannoriaForm)this.MdiParent;
                parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.CustomizeScreen;
                // A media type change is sent as a Refresh so the UI logic can rebuild the screen
                // for the new type.
                parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_REFRESH;
                // invoke screen
                parent.CallUILogic();

            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }
	}
}
