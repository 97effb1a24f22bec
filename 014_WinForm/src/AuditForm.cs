using Lannoria.UILogic;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinForm
{
	/// <summary>
	/// Summary description for AuditForm.
	/// </summary>
	public class AuditForm : LannoriaBaseForm
	{
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.Label lblAnnualGrowth;
        private System.Windows.Forms.ColumnHeader CoMaxlPorts;
        private System.Windows.Forms.Button btnEstimates;
        private System.Windows.Forms.ColumnHeader ColAvailablePorts;
        private System.Windows.Forms.ColumnHeader ColMaxDrives;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.ColumnHeader ColAvailableDrives;
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.ColumnHeader ColNumber;
        private System.Windows.Forms.TextBox txtAnnualGrowth;
        private System.Windows.Forms.ColumnHeader ColTapesAssigned;
        private System.Windows.Forms.ColumnHeader ColUsage;
        private System.Windows.Forms.ColumnHeader ColSelect;
        private System.Windows.Forms.Label lblData;
        private System.Windows.Forms.ListView lstAuditListView;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		// True when the last UpdateProject call stored the typed growth value.
		private bool projectUpdated = false;
		
		
		
        //<Summary>
        //   Constructor for AuditForm Class. 
        //</Summary>
		public AuditForm()	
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AuditForm));
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.lblAnnualGrowth = new System.Windows.Forms.Label();
            this.CoMaxlPorts = new System.Windows.Forms.ColumnHeader();
            this.btnEstimates = new System.Windows.Forms.Button();
            this.ColAvailablePorts = new System.Windows.Forms.ColumnHeader();
            this.ColMaxDrives = new System.Windows.Forms.ColumnHeader();
            this.Title = new System.Windows.Forms.Label();
            this.ColAvailableDrives = new System.Windows.Forms.ColumnHeader();
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.ColNumber = new System.Windows.Forms.ColumnHeader();
            this.lstAuditListView = new System.Windows.Forms.ListView();
            this.ColSelect = new System.Windows.Forms.ColumnHeader();
            this.ColTapesAssigned = new System.Windows.Forms.ColumnHeader();
            this.ColUsage = new System.Windows.Forms.ColumnHeader();
            this.txtAnnualGrowth = new System.Windows.Forms.TextBox();
            this.lblData = new System.Windows.Forms.Label();
            this.ButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ColName
            // 
            this.ColName.Text = "Type";
            this.ColName.Width = 62;
            // 
            // lblAnnualGrowth
            // 
            this.lblAnnualGrowth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAnnualGrowth.Location = new System.Drawing.Point(16, 70);
            this.lblAnnualGrowth.Name = "lblAnnualGrowth";
            this.lblAnnualGrowth.Size = new System.Drawing.Size(104, 16);
            this.lblAnnualGrowth.TabIndex = 21;
            this.lblAnnualGrowth.Text = "Annual Growth (%)";
            this.lblAnnualGrowth.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CoMaxlPorts
            // 
            this.CoMaxlPorts.Text = "Max Ports";
            // 
            // btnEstimates
            // 
            this.btnEstimates.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEstimates.BackColor = System.Drawing.SystemColors.Control;
            this.btnEstimates.Location = new System.Drawing.Point(272, 66);
            this.btnEstimates.Name = "btnEstimates";
            this.btnEstimates.Size = new System.Drawing.Size(75, 24);
            this.btnEstimates.TabIndex = 15;
            this.btnEstimates.Text = "Estimates";
            this.btnEstimates.Click += new System.EventHandler(this.btnEstimates_Click);
            // 
            // ColAvailablePorts
            // 
            this.ColAvailablePorts.Text = "Available Ports";
            this.ColAvailablePorts.Width = 89;
            // 
            // ColMaxDrives
            // 
            this.ColMaxDrives.Text = "Max Drives";
            this.ColMaxDrives.Width = 71;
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
            this.Title.TabIndex = 22;
            this.Title.Text = "Audit";
            this.Title.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ColAvailableDrives
            // 
            this.ColAvailableDrives.Text = "Available Drives";
            this.ColAvailableDrives.Width = 86;
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.btnBack);
            this.ButtonPanel.Controls.Add(this.btnNext);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
            this.ButtonPanel.TabIndex = 18;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >>";
            this.btnNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // ColNumber
            // 
            this.ColNumber.Text = "Comp. No";
            this.ColNumber.Width = 66;
            // 
            // lstAuditListView
            // 
            this.lstAuditListView.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lstAuditListView.CheckBoxes = true;
            this.lstAuditListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                                this.ColSelect,
                                                                                                this.ColNumber,
                                                                                                this.ColName,
                                                                                                this.CoMaxlPorts,
                                                                                                this.ColAvailablePorts,
                                                                                                this.ColMaxDrives,
                                                                                                this.ColAvailableDrives,
                                                                                                this.ColTapesAssigned,
                                                                                                this.ColUsage});
            this.lstAuditListView.FullRowSelect = true;
            this.lstAuditListView.Location = new System.Drawing.Point(0, 146);
            this.lstAuditListView.MultiSelect = false;
            this.lstAuditListView.Name = "lstAuditListView";
            this.lstAuditListView.Size = new System.Drawing.Size(592, 302);
            this.lstAuditListView.TabIndex = 16;
            this.lstAuditListView.View = System.Windows.Forms.View.Details;
            // 
            // ColSelect
            // 
            this.ColSelect.Text = "Select";
            this.ColSelect.Width = 44;
            // 
            // ColTapesAssigned
            // 
            this.ColTapesAssigned.Text = "Tapes Assigned";
            this.ColTapesAssigned.Width = 48;
            // 
            // ColUsage
            // 
            this.ColUsage.Text = "% Usage";
            // 
            // txtAnnualGrowth
            // 
            this.txtAnnualGrowth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtAnnualGrowth.Location = new System.Drawing.Point(146, 68);
            this.txtAnnualGrowth.Name = "txtAnnualGrowth";
            this.txtAnnualGrowth.TabIndex = 23;
            this.txtAnnualGrowth.Text = "0";
            // 
            // lblData
            // 
            this.lblData.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblData.Location = new System.Drawing.Point(16, 106);
            this.lblData.Name = "lblData";
            this.lblData.Size = new System.Drawing.Size(328, 16);
            this.lblData.TabIndex = 24;
            this.lblData.Text = "User defined drives will be exhausted in 4 Year(s) ";
            this.lblData.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AuditForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 492);
            this.ControlBox = false;
            this.Controls.Add(this.lblData);
            this.Controls.Add(this.txtAnnualGrowth);
            this.Controls.Add(this.lblAnnualGrowth);
            this.Controls.Add(this.btnEstimates);
            this.Controls.Add(this.Title);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.lstAuditListView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuditForm";
            this.Load += new System.EventHandler(this.AuditForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AuditForm_HelpRequested);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
		
		/// Begin Header
		/// <summary>
		/// Form Level Method- Handles the Load event of the Form
		/// for AuditForm Class.
		/// </summary>
		/// /// <remarks>
		/// This method is intended to set the initial load state of
		/// the form, maximizing the form, 
		/// and setting the title caption
		/// </remarks>
		/// End Header
        private void AuditForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                this.SuspendLayout();
                // Set the Title of the form via the Unit Name.
                LannoriaForm f = (LannoriaForm)this.MdiParent;
                // The MdiParent must be a LannoriaForm. If not, the cast or the call throws and the
                // error is shown in a message box.
                Title.Text = f.GetSelectedTreeNode();
                // set initial state of the form.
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

		/// Begin Header
		/// <summary>
		/// LoadControlState
		/// This method is responsible to load initial states of all the 
		/// controls on the form.
		/// </summary>
		/// End Header
		internal override void LoadControlState()
		{
			try
			{
				// A direct cast throws if the current screen is not an AuditScreen, and the catch
				// below reports that. Null means no screen object is set; only the message is
				// shown, and the controls keep their state.
				Lannoria.UILogic.Screens.AuditScreen auditScreenObject = (Lannoria.UILogic.Screens.AuditScreen) Helper.uiScreen ;
				if (auditScreenObject == null) 
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE27);
						return;
					}

				/* Set State for Annual Data Growth (Text Box)
				 * Set State for Estimated Value (Label Box)
				 * Set State for AuditInfo (ListView Box)
				 */
				EnableState(txtAnnualGrowth,auditScreenObject.ctrltxtAnnualGrowth.uiState.state);
				// The estimate label takes its state from the estimated-value control, not a
				// control of its own.
				EnableState(lblData,auditScreenObject.ctrltxtEstimatedValue.uiState.state);
				EnableState(lstAuditListView,auditScreenObject.ctrllstAuditInfo.uiState.state);
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");  
			}
		}

		/// Begin Header
		/// <summary>
		/// LoadControlData
		/// This method is responsible to load initial data into all the 
		/// controls on the form
		/// </summary>
		/// End Header
		internal override void LoadControlData() 
		{
			 
			try 
			{
				Lannoria.UILogic.Screens.AuditScreen auditScreenObject = (Lannoria.UILogic.Screens.AuditScreen) Helper.uiScreen ;					
				if (auditScreenObject == null) 
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE27);
						return;
					}

                // The growth box is filled only for INT data. Otherwise it keeps its earlier text,
                // or the designer default "0".
                if (auditScreenObject.ctrltxtAnnualGrowth.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_INT)
                {
                    txtAnnualGrowth.Text = auditScreenObject.ctrltxtAnnualGrowth.UiData.intData.ToString();
                }

                // For INT data the text is AUDIT_MSG1, then the number, then AUDIT_MSG2. With
                // intData 4 that gives AUDIT_MSG1 + "4" + AUDIT_MSG2. Otherwise the designer text
                // stays.
                if (auditScreenObject.ctrltxtEstimatedValue.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_INT)
				{
					String strEstValue = GlobalDefinition.AUDIT_MSG1;
					strEstValue = strEstValue + auditScreenObject.ctrltxtEstimatedValue.UiData.intData.ToString() + GlobalDefinition.AUDIT_MSG2;
					lblData.Text = strEstValue;
				}

                if (auditScreenObject.ctrllstAuditInfo.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_AUDITINFO)
				{
					// Rows are cleared first so that reloading the screen does not duplicate
					// components.
					lstAuditListView.Items.Clear();
                    foreach  (Lannoria.UILogic.Screens.Control.UIData.ComplexData.AuditInfo auditInfo in auditScreenObject.ctrllstAuditInfo.UiData.auditInfoList)
					{
						// The order must match the column order: Select, Comp. No, Type, Max
						// Ports, Available Ports, Max Drives, Available Drives, Tapes Assigned, %
						// Usage. The first entry is empty because that column holds only the check
						// box.
						string[] subItems = 
							{
								"",
								auditInfo.CompNum.ToString(),
								auditInfo.Type.ToString(),
								auditInfo.MaxPorts.ToString(),
								auditInfo.AvailablePorts.ToString(),
								auditInfo.MaxDrives.ToString(),
								auditInfo.AvailableDrives.ToString(),
								auditInfo.TapesAssigned.ToString(),
								auditInfo.PercentUsage.ToString()
							};
						lstAuditListView.Items.Add(new ListViewItem(subItems,0));
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");  
			}
		}

		/// Begin Header
		/// <summary>
		/// UpdateProject
		/// Private method used to update the project
		/// </summary>
		/// End Header
	    private void UpdateProject() 
		{
			try
			{
				Lannoria.UILogic.Screens.AuditScreen auditScreenObject = (Lannoria.UILogic.Screens.AuditScreen) Helper.uiScreen ;
				if (auditScreenObject == null) 
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE27);
						return;
					}

                if (auditScreenObject.ctrltxtAnnualGrowth.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_INT)
                {
                    // Convert.ToInt32 throws on non-numeric or out-of-range text, such as "12.5"
                    // or "99999999999". The catch below reports the error and clears projectUpdated,
                    // so callers stop before calling the UI logic.
                    auditScreenObject.ctrltxtAnnualGrowth.UiData.intData = Convert.ToInt32(txtAnnualGrowth.Text);
                }
                projectUpdated = true;
			}
			catch (Exception e )
			{
				projectUpdated = false;
				MessageBox.Show("Error Message : " + e.Message, "Error Message");  
			}
		}

		/// Begin Header
		/// <summary>
		/// Back_Click
		/// Defines BackClick method for AuditForm.
		/// This method is responsible to call the UILogic in ProcessBack
		/// mode. 
		/// </summary>
		/// /// <param name="sender">
		/// This specifies the sender of the Event Back_Click. 
		/// </param>
		/// /// <param name="e">
		/// This specifies the arguments that are passed to Back_Click
		/// Event.
		/// </param>
		/// End Header
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				LannoriaForm f = (LannoriaForm)this.MdiParent;
				// Params are set before the screen check. On a null screen they stay changed, but
				// no UI logic call is made.
				f.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.AuditScreen;
				f.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_BACK;
				
				Lannoria.UILogic.Screens.AuditScreen auditScreenObject = (Lannoria.UILogic.Screens.AuditScreen) Helper.uiScreen ;
				if (auditScreenObject == null) 
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE27);
						return;
					}

				// The call acts on the CurrentScreen and Operation just written to Params.
				f.CallUILogic();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");  
			}
		}
	
		/// Begin Header
		/// <summary>
		/// Next_Click
		/// Defines NextClick method for AuditForm. 
		/// This method is responsible to call the UILogic in ProcessNext
		/// mode.
		/// </summary>
		/// /// <param name="sender">
		/// This specifies the sender of the Event Next_Click. 
		/// </param>
		/// /// <param name="e">
		/// This specifies the arguments that are passed to Next_Click
		/// Event.
		/// </param>
		/// End Header
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs first so the UI logic sees the growth figure typed by the user.
				UpdateProject();
				if (!projectUpdated)
				{
					return;
				}

				LannoriaForm f = (LannoriaForm)this.MdiParent;
				f.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.AuditScreen;
				f.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEXT;
				Lannoria.UILogic.Screens.AuditScreen auditScreenObject = (Lannoria.UILogic.Screens.AuditScreen) Helper.uiScreen ;
				if (auditScreenObject == null) 
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE27);
						return;
					}

				f.CallUILogic();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");  
			}
		}

		/// Begin Header
		/// <summary>
		/// btnEstimates_Click
		/// Defines on btnEstimates_Click method for AuditForm. This
		/// method is responsible to call the UILogic in ProcessEstimates
		/// mode.
		/// </summary>
		/// /// <param name="sender">
		/// This specifies the sender of the Event btnEstimates_Click.. 
		/// </param>
		/// /// <param name="e">
		/// This specifies the arguments that are passed to btnEstimates_Click
		/// Event.
		/// </param>
		/// End Header
		private void btnEstimates_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Saves the typed growth before the estimate is computed. Without it the estimate
				// would use the previous value.
				UpdateProject();
				if (!projectUpdated)
				{
					return;
				}

				LannoriaForm f = (LannoriaForm)this.MdiParent;
				f.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.AuditScreen;
				f.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_CLICKED;
				Lannoria.UILogic.Screens.AuditScreen auditScreenObject = (Lannoria.UILogic.Screens.AuditScreen) Helper.uiScreen ;
				if (auditScreenObject == null) 
					{
						MessageBox.Show(GlobalDefinition.ERR_MESSAGE27);
						return;
					}

				f.CallUILogic();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");  
			}
		}

		
		private void AuditForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Opens the "Audit.htm" topic inside HELP_FILE whenever help is requested on this
			// form.
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic,"Audit.htm");	
		}

   }
}
