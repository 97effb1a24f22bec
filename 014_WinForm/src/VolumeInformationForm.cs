/*
 * Collects a volume's name, data size, annual growth, workload and disk-sharing details on an MDI
 * child screen, and keeps them in step with the InternalDiskDetailsScreen model held in
 * Helper.uiScreen. LoadControlState and LoadControlData copy control states and values from that
 * model into the form, and UpdateProject writes the edited values back. Next validates the input,
 * writes it back, then sets the MDI parent's Params to this screen, the operation and the node IDs
 * before calling CallUILogic. Back takes the same path without validating or saving. Key and text
 * handlers limit the capacity box to digits and the name to 25 characters, and the sharing
 * checkbox enables or disables the bandwidth spinner.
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
	/// <summary>
	/// Summary description for VolumeInformationForm.
	/// </summary>
	public class VolumeInformationForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblVolume;
		private System.Windows.Forms.Label lblCapacity;
		private System.Windows.Forms.Label lblDiskConfiguration;
		private System.Windows.Forms.Label lblGlobalAnnualGrowth;
		private System.Windows.Forms.Label lblWorkload;
		private System.Windows.Forms.Label lblAveragePercentage;
		private System.Windows.Forms.TextBox txtVolume;
		private System.Windows.Forms.TextBox txtCapacity;
		private System.Windows.Forms.ComboBox cmbDiskConfiguration;
		private System.Windows.Forms.ComboBox cmbWorkload;
		private System.Windows.Forms.NumericUpDown spinAveragePercentage;
		private System.Windows.Forms.NumericUpDown spinGlobalAnnualGrowth;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.CheckBox chkDiskShared;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VolumeInformationForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//default to nothing selected.
			this.cmbDiskConfiguration.SelectedIndex = -1;
			this.cmbWorkload.SelectedIndex = -1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal; the base disposal runs
			// in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(VolumeInformationForm));
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.Back = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.Label();
			this.lblVolume = new System.Windows.Forms.Label();
			this.lblCapacity = new System.Windows.Forms.Label();
			this.lblDiskConfiguration = new System.Windows.Forms.Label();
			this.lblGlobalAnnualGrowth = new System.Windows.Forms.Label();
			this.lblWorkload = new System.Windows.Forms.Label();
			this.lblAveragePercentage = new System.Windows.Forms.Label();
			this.txtVolume = new System.Windows.Forms.TextBox();
			this.txtCapacity = new System.Windows.Forms.TextBox();
			this.cmbDiskConfiguration = new System.Windows.Forms.ComboBox();
			this.cmbWorkload = new System.Windows.Forms.ComboBox();
			this.chkDiskShared = new System.Windows.Forms.CheckBox();
			this.spinAveragePercentage = new System.Windows.Forms.NumericUpDown();
			this.spinGlobalAnnualGrowth = new System.Windows.Forms.NumericUpDown();
			this.lblInfo = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spinAveragePercentage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinGlobalAnnualGrowth)).BeginInit();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.Back,
																					  this.btnNext});
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(591, 39);
			this.ButtonPanel.TabIndex = 7;
			// 
			// Back
			// 
			this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Back.BackColor = System.Drawing.SystemColors.Control;
			this.Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Back.Location = new System.Drawing.Point(337, 8);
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
			this.btnNext.Location = new System.Drawing.Point(418, 8);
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
			this.Title.TabIndex = 8;
			this.Title.Text = "Volume Information";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblVolume
			// 
			this.lblVolume.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblVolume.Location = new System.Drawing.Point(100, 146);
			this.lblVolume.Name = "lblVolume";
			this.lblVolume.Size = new System.Drawing.Size(136, 16);
			this.lblVolume.TabIndex = 9;
			this.lblVolume.Text = "Volume Name";
			this.lblVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCapacity
			// 
			this.lblCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCapacity.Location = new System.Drawing.Point(100, 181);
			this.lblCapacity.Name = "lblCapacity";
			this.lblCapacity.Size = new System.Drawing.Size(136, 16);
			this.lblCapacity.TabIndex = 10;
			this.lblCapacity.Text = "Data Size (GB)";
			this.lblCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDiskConfiguration
			// 
			this.lblDiskConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDiskConfiguration.Location = new System.Drawing.Point(96, 392);
			this.lblDiskConfiguration.Name = "lblDiskConfiguration";
			this.lblDiskConfiguration.Size = new System.Drawing.Size(136, 16);
			this.lblDiskConfiguration.TabIndex = 11;
			this.lblDiskConfiguration.Text = "Disk Configuration";
			this.lblDiskConfiguration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDiskConfiguration.Visible = false;
			// 
			// lblGlobalAnnualGrowth
			// 
			this.lblGlobalAnnualGrowth.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblGlobalAnnualGrowth.Location = new System.Drawing.Point(100, 216);
			this.lblGlobalAnnualGrowth.Name = "lblGlobalAnnualGrowth";
			this.lblGlobalAnnualGrowth.Size = new System.Drawing.Size(136, 16);
			this.lblGlobalAnnualGrowth.TabIndex = 12;
			this.lblGlobalAnnualGrowth.Text = "Global Annual Growth (%)";
			this.lblGlobalAnnualGrowth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblWorkload
			// 
			this.lblWorkload.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblWorkload.Location = new System.Drawing.Point(100, 248);
			this.lblWorkload.Name = "lblWorkload";
			this.lblWorkload.Size = new System.Drawing.Size(136, 16);
			this.lblWorkload.TabIndex = 13;
			this.lblWorkload.Text = "Workload";
			this.lblWorkload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAveragePercentage
			// 
			this.lblAveragePercentage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblAveragePercentage.Location = new System.Drawing.Point(100, 312);
			this.lblAveragePercentage.Name = "lblAveragePercentage";
			this.lblAveragePercentage.Size = new System.Drawing.Size(320, 16);
			this.lblAveragePercentage.TabIndex = 14;
			this.lblAveragePercentage.Text = "Average percentage of disk bandwidth used by remote users?";
			this.lblAveragePercentage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVolume
			// 
			this.txtVolume.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtVolume.Location = new System.Drawing.Point(240, 144);
			this.txtVolume.Name = "txtVolume";
			this.txtVolume.Size = new System.Drawing.Size(248, 20);
			this.txtVolume.TabIndex = 0;
			this.txtVolume.Text = "";
			this.txtVolume.TextChanged += new System.EventHandler(this.txtVolume_TextChanged);
			this.txtVolume.Leave += new System.EventHandler(this.txtVolume_Leave);
			// 
			// txtCapacity
			// 
			this.txtCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtCapacity.Location = new System.Drawing.Point(240, 179);
			this.txtCapacity.Name = "txtCapacity";
			this.txtCapacity.Size = new System.Drawing.Size(248, 20);
			this.txtCapacity.TabIndex = 1;
			this.txtCapacity.Text = "";
			this.txtCapacity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCapacity_KeyDown);
			this.txtCapacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCapacity_KeyPress);
			// 
			// cmbDiskConfiguration
			// 
			this.cmbDiskConfiguration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbDiskConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbDiskConfiguration.Location = new System.Drawing.Point(240, 384);
			this.cmbDiskConfiguration.Name = "cmbDiskConfiguration";
			this.cmbDiskConfiguration.Size = new System.Drawing.Size(248, 21);
			this.cmbDiskConfiguration.TabIndex = 2;
			this.cmbDiskConfiguration.Visible = false;
			// 
			// cmbWorkload
			// 
			this.cmbWorkload.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbWorkload.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWorkload.Location = new System.Drawing.Point(240, 248);
			this.cmbWorkload.Name = "cmbWorkload";
			this.cmbWorkload.Size = new System.Drawing.Size(248, 21);
			this.cmbWorkload.TabIndex = 4;
			// 
			// chkDiskShared
			// 
			this.chkDiskShared.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkDiskShared.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkDiskShared.Location = new System.Drawing.Point(100, 288);
			this.chkDiskShared.Name = "chkDiskShared";
			this.chkDiskShared.Size = new System.Drawing.Size(232, 16);
			this.chkDiskShared.TabIndex = 5;
			this.chkDiskShared.Text = "Is this disk shared by other computers? ";
			this.chkDiskShared.CheckedChanged += new System.EventHandler(this.chkDiskShared_CheckedChanged);
			// 
			// spinAveragePercentage
			// 
			this.spinAveragePercentage.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.spinAveragePercentage.Enabled = false;
			this.spinAveragePercentage.Location = new System.Drawing.Point(424, 312);
			this.spinAveragePercentage.Name = "spinAveragePercentage";
			this.spinAveragePercentage.Size = new System.Drawing.Size(64, 20);
			this.spinAveragePercentage.TabIndex = 6;
			// 
			// spinGlobalAnnualGrowth
			// 
			this.spinGlobalAnnualGrowth.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.spinGlobalAnnualGrowth.Location = new System.Drawing.Point(240, 216);
			this.spinGlobalAnnualGrowth.Name = "spinGlobalAnnualGrowth";
			this.spinGlobalAnnualGrowth.Size = new System.Drawing.Size(248, 20);
			this.spinGlobalAnnualGrowth.TabIndex = 3;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(100, 104);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(384, 24);
			this.lblInfo.TabIndex = 15;
			this.lblInfo.Text = "Provide the following details about your volume\'s configuration";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// VolumeInformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(591, 491);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblInfo,
																		  this.spinGlobalAnnualGrowth,
																		  this.spinAveragePercentage,
																		  this.chkDiskShared,
																		  this.cmbWorkload,
																		  this.cmbDiskConfiguration,
																		  this.txtCapacity,
																		  this.txtVolume,
																		  this.lblAveragePercentage,
																		  this.lblWorkload,
																		  this.lblGlobalAnnualGrowth,
																		  this.lblDiskConfiguration,
																		  this.lblCapacity,
																		  this.lblVolume,
																		  this.Title,
																		  this.ButtonPanel});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VolumeInformationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.VolumeInformationForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.VolumeInformationForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.spinAveragePercentage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinGlobalAnnualGrowth)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	
		# region Event Handlers

		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{  

				// The MDI parent carries the navigation parameters, and OPR_BACK with this screen
				// lets CallUILogic choose where to go; edits on this form are not written to the
				// model on this path.
				LannoriaForm parentFrm = (LannoriaForm)this.MdiParent;
				parentFrm.Params.CurrentScreen = EnumScreens.InternalDiskDetailScreen;
				parentFrm.Params.Operation = EnumOperations.OPR_BACK;
				// If Helper.uiScreen holds another screen type, the cast throws and the catch
				// shows the message; a null model stops here after Params were already changed,
				// without calling CallUILogic.
				InternalDiskDetailsScreen uiScreen = (InternalDiskDetailsScreen)Helper.uiScreen;
				if (uiScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE7);
					return;
				}

				// The node IDs come from hidden controls of the model and tell the parent logic
				// which tree node this form belongs to.
				string parentNodeID = uiScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeID = uiScreen.ctrlhidNodeID.UiData.stringData;
				parentFrm.Params.ParentNodeid = parentNodeID;
				parentFrm.Params.NodeID = nodeID;
				parentFrm.CallUILogic();
				return; 
				
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		/// <summary>
		/// Checks fields in screen order and stops at the first failure, focusing that control; it
		/// returns true only when every check passes. For example, a capacity of "250" passes
		/// CheckForInt, converts to 250 and is then compared against the inclusive
		/// MIN_VOL_DATA_SIZE and MAX_VOL_DATA_SIZE bounds.
		/// </summary>
		private bool ValidateControlData()
		{
			// Only an empty name is rejected here; a name made of spaces passes.
			if(txtVolume.Text.ToString().Equals(string.Empty))
			{
				MessageBox.Show(GlobalDefinition.ERR_VALID_NAME);
				txtVolume.Focus();
				return false;
			}

			bool validate;
			validate=Helper.CheckForInt(txtCapacity.Text.ToString());
			// No message is shown in this method when CheckForInt fails, only the focus moves.
			if(validate==false)
			{	
				txtCapacity.Focus();
				return false;
			}

			int data;
			data=Convert.ToInt32(txtCapacity.Text.ToString());
			if(data<GlobalDefinition.MIN_VOL_DATA_SIZE || data>GlobalDefinition.MAX_VOL_DATA_SIZE)
			{
				MessageBox.Show(GlobalDefinition.ERR_CAPACITY_EXCEEDED);
				txtCapacity.Focus();
				return false;
			}
			
			// The spinner's Text is checked rather than Value, so a number typed but not yet
			// committed by the spinner is what gets validated.
			validate=Helper.CheckForInt(spinGlobalAnnualGrowth.Text.ToString());
			if(validate==false)
			{
				spinGlobalAnnualGrowth.Focus();
				return false;
			}
			
			data=Convert.ToInt32(spinGlobalAnnualGrowth.Text.ToString());
			if(data<GlobalDefinition.MIN_ANNUAL_GROWTH || data>GlobalDefinition.MAX_ANNUAL_GROWTH)
			{
				MessageBox.Show(GlobalDefinition.ERR_ANN_GROWTH);
				spinGlobalAnnualGrowth.Focus();
				return false;
			}
		
			validate=Helper.CheckForInt(spinAveragePercentage.Text.ToString());
			if(validate==false)
			{
				spinAveragePercentage.Focus();
				return false;
			}
			
			data=Convert.ToInt32(spinAveragePercentage.Text.ToString());
			if(data<GlobalDefinition.MIN_ANNUAL_GROWTH || data>GlobalDefinition.MAX_ANNUAL_GROWTH)
			{
				MessageBox.Show(GlobalDefinition.ERR_AVG_BANDWIDTH);
				spinAveragePercentage.Focus();
				return false;
			}
			return true;
		}
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{  
				// Validation must come first so that UpdateProject never calls Convert.ToInt32 on
				// a capacity that is not a number.
				if(!ValidateControlData())
				{
					return;
				}
				// The model is updated before CallUILogic so that the next screen's logic sees the
				// values the user entered.
				UpdateProject();
				LannoriaForm parentFrm = (LannoriaForm)this.MdiParent;
				parentFrm.Params.CurrentScreen = EnumScreens.InternalDiskDetailScreen;
				parentFrm.Params.Operation = EnumOperations.OPR_NEXT;
				InternalDiskDetailsScreen uiScreen = (InternalDiskDetailsScreen)Helper.uiScreen;
				if (uiScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE7);
					return;
				}

				string parentNodeID = uiScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeID = uiScreen.ctrlhidNodeID.UiData.stringData;
				parentFrm.Params.ParentNodeid = parentNodeID;
				parentFrm.Params.NodeID = nodeID;
				parentFrm.CallUILogic();
				return; 
				
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}		
		}	
		#endregion

		/// <summary>
		/// Maximizes the child inside the MDI parent and keeps the maximize and minimize boxes
		/// hidden.
		/// </summary>
		private void VolumeInformationForm_Load(object sender, System.EventArgs e)
		{
			try
			{   
				this.SuspendLayout();
				LannoriaForm parentFrm = (LannoriaForm)this.MdiParent;

				this.WindowState = FormWindowState.Maximized;

				this.MaximizeBox = false;
				this.MinimizeBox = false;

				this.ResumeLayout();
				return; 
			
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}	
		}

		// This method will take care of the state and validations
		internal override void LoadControlState()
		{
			try
			{   
				// Copies the enabled state of each model control to its matching form control
				// through EnableState, so the UI logic decides which fields can be edited.
				InternalDiskDetailsScreen volView = (InternalDiskDetailsScreen)Helper.uiScreen;
				if (volView == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE7);
					return;
				}

				EnableState(txtVolume, volView.ctrltxtVolumeName.uiState.state);
				EnableState(txtCapacity, volView.ctrltxtDriveCapacity.uiState.state);	
				EnableState(spinGlobalAnnualGrowth, volView.ctrltxtGblAnnGrowth.uiState.state);
				EnableState(cmbWorkload, volView.ctrlddlWorkload.uiState.state);
				EnableState(chkDiskShared, volView.ctrlchkDiskSharing.uiState.state);
				EnableState(spinAveragePercentage, volView.ctrltxtRmtUsrPrcntDiskBw.uiState.state);
				return; 
			
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}
		// This method will populate data on the screen
		internal override void LoadControlData()
		{
			try
			{  
				
				InternalDiskDetailsScreen volView = (InternalDiskDetailsScreen)Helper.uiScreen;
				if (volView == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE7);
					return;
				}
				// formatTitle returns the label it styles, and that result is stored back into
				// Title.
				Title.Text = volView.ctrltxtScreenTitle.UiData.stringData;
				Title = this.formatTitle(Title);

				// Each value is copied only when the model's format tag matches the expected type;
				// otherwise the control keeps its current contents.
				if (volView.ctrltxtVolumeName.UiData.format == EnumDataFormat.DF_STRING)
				{
					txtVolume.Text = volView.ctrltxtVolumeName.UiData.stringData.ToString();												
				}
				
				if (volView.ctrltxtDriveCapacity.UiData.format == EnumDataFormat.DF_INT)
				{
					txtCapacity.Text = volView.ctrltxtDriveCapacity.UiData.intData.ToString();
				}

				if (volView.ctrltxtGblAnnGrowth.UiData.format == EnumDataFormat.DF_FLOAT)
				{
					spinGlobalAnnualGrowth.Value = (decimal)volView.ctrltxtGblAnnGrowth.UiData.floatData;
				}
			
				if (volView.ctrlddlWorkload.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{   	
					// Clearing the list first keeps repeated loads from adding the workload items
					// twice.
					this.cmbWorkload.Items.Clear();
					int count=volView.ctrlddlWorkload.UiData.drpdwnLstData.Items.Count;
					for(int index=0;index < count ; index ++)
					{
						this.cmbWorkload.Items.Add(volView.ctrlddlWorkload.UiData.drpdwnLstData.Items[index]);
					}
					// A model index of -1 leaves the combo with nothing selected.
					this.cmbWorkload.SelectedIndex = volView.ctrlddlWorkload.UiData.drpdwnLstData.SelectedIndex;
				}

				if (volView.ctrlchkDiskSharing.UiData.format == EnumDataFormat.DF_BOOL)
				{
					chkDiskShared.Checked = volView.ctrlchkDiskSharing.UiData.boolData;
				}

				if (volView.ctrltxtRmtUsrPrcntDiskBw.UiData.format == EnumDataFormat.DF_FLOAT)
				{
					this.spinAveragePercentage.Text = volView.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData.ToString();
				}
				// The spinner is usable only while the disk is marked shared (chkDiskShared_CheckedChanged).
				this.spinAveragePercentage.Enabled = chkDiskShared.Checked;

				return; 
			
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}
		}

		// This method is used for updating the data with controls

		private void UpdateProject()
		{
			invalid_event = true;	//Prevent infinite loop

			try
			{  
				InternalDiskDetailsScreen volView = (InternalDiskDetailsScreen)Helper.uiScreen;
				if (volView == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE7);
					return;
				}
				
				if (volView.ctrltxtVolumeName.UiData.format == EnumDataFormat.DF_STRING)
				{
					volView.ctrltxtVolumeName.UiData.stringData = txtVolume.Text;												
				}	
					
				if (volView.ctrltxtDriveCapacity.UiData.format == EnumDataFormat.DF_INT)
				{
					volView.ctrltxtDriveCapacity.UiData.intData = Convert.ToInt32(txtCapacity.Text);
				}

				if (volView.ctrltxtGblAnnGrowth.UiData.format == EnumDataFormat.DF_FLOAT)
				{
					volView.ctrltxtGblAnnGrowth.UiData.floatData = (float)spinGlobalAnnualGrowth.Value;
				}
			
				if (volView.ctrlddlWorkload.UiData.format == EnumDataFormat.DF_DROPDOWNLIST)
				{   	
					// With nothing selected, -1 is stored as the index and the item becomes an
					// empty string.
					volView.ctrlddlWorkload.UiData.drpdwnLstData.SelectedIndex = cmbWorkload.SelectedIndex;	
					
					if(this.cmbWorkload.SelectedItem != null)  
					{ 
						volView.ctrlddlWorkload.UiData.drpdwnLstData.SelectedItem = cmbWorkload.SelectedItem.ToString();
					}
					else
					{
						volView.ctrlddlWorkload.UiData.drpdwnLstData.SelectedItem = string.Empty;
					}

				}
				if (volView.ctrlchkDiskSharing.UiData.format == EnumDataFormat.DF_BOOL)
				{
					volView.ctrlchkDiskSharing.UiData.boolData = chkDiskShared.Checked;
				}

				if (volView.ctrltxtRmtUsrPrcntDiskBw.UiData.format == EnumDataFormat.DF_FLOAT)
				{
					// After sharing is unchecked the spinner was reset to 0, so 0 is saved here.
					volView.ctrltxtRmtUsrPrcntDiskBw.UiData.floatData = (float)spinAveragePercentage.Value;
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message,"Error Message");
			}

			// This line runs after the catch, so a caught exception still clears the flag.
			invalid_event = false;	//Allow setting of event again.
		}

		private void txtVolume_Leave(object sender, System.EventArgs e)
		{
			// The name box is passed to validate_textControls on a newly created base-form
			// instance, not on this form.
			LannoriaBaseForm SBF = new LannoriaBaseForm();
			SBF.validate_textControls(this.txtVolume); 
		}

		// Declare the flag 
		// if true: don't allow to type in the textbox

		private bool nonNumberEntered = false;

 
		/// <summary>
		/// This method resets the flag depending on the Key pressed.
		/// If its a numeric value, setting the flag to false.
		/// else sets the flag to true.
		/// </summary>
		private void txtCapacity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyDown decides and KeyPress acts: the flag set here is read by txtCapacity_KeyPress
			// for the same keystroke. Keys such as Delete or the arrows also set it, but they
			// raise no KeyPress, so they still work.
			nonNumberEntered = false; // Reset the condition

			//Check if the key pressed is not a Number.
			if ((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9)&& //Check for numeric keys.(0-9)
				(e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9)) //Check for keypad numbers.
			{ 

				//Check for the backspace key.			
				if (e.KeyCode != Keys.Back)
				{
					// Any key outside the top-row digits, the keypad digits and Backspace marks
					// the keystroke as non-numeric.
					nonNumberEntered = true;
				}
			}
		}

 
		private void txtCapacity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//If the flag is set, Don't allow the user to type in the text box.

			if (nonNumberEntered == true)
			{
				// Marking the KeyPress handled keeps the character out of the text box.
				e.Handled = true;
			}
		}

		private void VolumeInformationForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Pressing F1 opens the Internal_Disks.htm topic of the help file named in
			// GlobalDefinition.HELP_FILE.
			Help.ShowHelp(this,GlobalDefinition.HELP_FILE, HelpNavigator.Topic,"Internal_Disks.htm");
		}

		private void chkDiskShared_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkDiskShared.Checked)
			{
				spinAveragePercentage.Enabled = true;
			}
			else
			{
				spinAveragePercentage.Enabled = false;
				// Unchecking also resets the spinner to zero, so a disk that is not shared is
				// saved with 0 percent remote bandwidth.
				spinAveragePercentage.Value = 0;
			}
		}

		private void txtVolume_TextChanged(object sender, System.EventArgs e)
		{
			if (txtVolume.Text.Length > 25)
			{
				MessageBox.Show("Volume name can have maximum of 25 characters");
				// Dropping the final character calls this handler again through TextChanged. With
				// 26 characters one pass brings the text back to 25, while longer pasted text is
				// shortened one character per nested call, with a message each time, until 25
				// remain.
				txtVolume.Text = txtVolume.Text.Substring(0,txtVolume.Text.Length - 1);
				txtVolume.Focus();
			}
		}
	}
}
