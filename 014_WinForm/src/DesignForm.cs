/*
 * Shows one design as an MDI child window: a title, a row of requirement values and a list of
 * solutions. All data lives in the screen object that Helper.uiScreen holds, cast to DesignScreen.
 * LoadControlState and LoadControlData copy state and values from that object into the controls,
 * and UpdateProject copies the same fields back. Next and Back write the current screen and the
 * operation into the parent LannoriaForm's Params, then call CallUILogic. Each handler except help
 * catches any exception and shows its message in a message box.
 */
namespace WinForm
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	
	using Lannoria.UILogic;
	using Lannoria.UILogic.Screens;
	using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

	public class DesignForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Label lblSolutions;
		private System.Windows.Forms.Label lblRequirements;
		/// <summary>
		/// Caption labels sit in a teal row at y=90, and each matching *Data label sits at the same
		/// x at y=106. The Mng, Scal, Aval and Media pairs start hidden, so only Cost, Perf, Cap
		/// and Rel show.
		/// </summary>
		private System.Windows.Forms.Label lblCost;
		private System.Windows.Forms.Label lblPref;
		private System.Windows.Forms.Label lblCap;
		private System.Windows.Forms.Label lblMng;
		private System.Windows.Forms.Label lblRel;
		private System.Windows.Forms.Label lblScal;
		private System.Windows.Forms.Label lblAval;
		private System.Windows.Forms.Label lblMedia;
		private System.Windows.Forms.Label lblMediaData;
		private System.Windows.Forms.Label lblAvalData;
		private System.Windows.Forms.Label lblScalData;
		private System.Windows.Forms.Label lblRelData;
		private System.Windows.Forms.Label lblMngData;
		private System.Windows.Forms.Label lblCapData;
		private System.Windows.Forms.Label lblPrefData;
		private System.Windows.Forms.Label lblCostData;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColRelevance;
		private System.Windows.Forms.ColumnHeader ColDescription;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only; they stay empty until LoadControlData fills them.
		/// </summary>
		public DesignForm()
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
			// Only an explicit dispose releases the designer container; finalizer calls go
			// straight to the base.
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.ListView lstSolutionsListView;
		/// <summary>
		/// The list view's column order (Name, Relevance, Description) must match sub-item indices
		/// 0, 1 and 2, which LoadControlData writes and UpdateProject reads. The method also wires
		/// the Load and HelpRequested handlers.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DesignForm));
			this.Title = new System.Windows.Forms.Label();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnBack = new System.Windows.Forms.Button();
			this.lstSolutionsListView = new System.Windows.Forms.ListView();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColRelevance = new System.Windows.Forms.ColumnHeader();
			this.ColDescription = new System.Windows.Forms.ColumnHeader();
			this.lblSolutions = new System.Windows.Forms.Label();
			this.lblRequirements = new System.Windows.Forms.Label();
			this.lblCost = new System.Windows.Forms.Label();
			this.lblPref = new System.Windows.Forms.Label();
			this.lblCap = new System.Windows.Forms.Label();
			this.lblMng = new System.Windows.Forms.Label();
			this.lblRel = new System.Windows.Forms.Label();
			this.lblScal = new System.Windows.Forms.Label();
			this.lblAval = new System.Windows.Forms.Label();
			this.lblMedia = new System.Windows.Forms.Label();
			this.lblMediaData = new System.Windows.Forms.Label();
			this.lblAvalData = new System.Windows.Forms.Label();
			this.lblScalData = new System.Windows.Forms.Label();
			this.lblRelData = new System.Windows.Forms.Label();
			this.lblMngData = new System.Windows.Forms.Label();
			this.lblCapData = new System.Windows.Forms.Label();
			this.lblPrefData = new System.Windows.Forms.Label();
			this.lblCostData = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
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
			this.Title.TabIndex = 7;
			this.Title.Text = "Design 1";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Controls.Add(this.btnBack);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 6;
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNext.BackColor = System.Drawing.SystemColors.Control;
			this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNext.Location = new System.Drawing.Point(419, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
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
			// lstSolutionsListView
			// 
			this.lstSolutionsListView.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstSolutionsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									this.ColName,
																									this.ColRelevance,
																									this.ColDescription});
			this.lstSolutionsListView.FullRowSelect = true;
			this.lstSolutionsListView.Location = new System.Drawing.Point(0, 170);
			this.lstSolutionsListView.MultiSelect = false;
			this.lstSolutionsListView.Name = "lstSolutionsListView";
			this.lstSolutionsListView.Size = new System.Drawing.Size(592, 278);
			this.lstSolutionsListView.TabIndex = 18;
			this.lstSolutionsListView.View = System.Windows.Forms.View.Details;
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 100;
			// 
			// ColRelevance
			// 
			this.ColRelevance.Text = "Relevance";
			this.ColRelevance.Width = 80;
			// 
			// ColDescription
			// 
			this.ColDescription.Text = "Description";
			this.ColDescription.Width = 346;
			// 
			// lblSolutions
			// 
			this.lblSolutions.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSolutions.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSolutions.Location = new System.Drawing.Point(16, 138);
			this.lblSolutions.Name = "lblSolutions";
			this.lblSolutions.Size = new System.Drawing.Size(152, 16);
			this.lblSolutions.TabIndex = 17;
			this.lblSolutions.Text = "Solutions";
			this.lblSolutions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRequirements
			// 
			this.lblRequirements.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblRequirements.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblRequirements.Location = new System.Drawing.Point(16, 58);
			this.lblRequirements.Name = "lblRequirements";
			this.lblRequirements.Size = new System.Drawing.Size(152, 16);
			this.lblRequirements.TabIndex = 16;
			this.lblRequirements.Text = "Requirements";
			this.lblRequirements.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCost
			// 
			this.lblCost.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCost.BackColor = System.Drawing.Color.Teal;
			this.lblCost.ForeColor = System.Drawing.Color.White;
			this.lblCost.Location = new System.Drawing.Point(68, 90);
			this.lblCost.Name = "lblCost";
			this.lblCost.Size = new System.Drawing.Size(56, 16);
			this.lblCost.TabIndex = 19;
			this.lblCost.Text = "Cost";
			this.lblCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPref
			// 
			this.lblPref.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblPref.BackColor = System.Drawing.Color.Teal;
			this.lblPref.ForeColor = System.Drawing.Color.White;
			this.lblPref.Location = new System.Drawing.Point(124, 90);
			this.lblPref.Name = "lblPref";
			this.lblPref.Size = new System.Drawing.Size(56, 16);
			this.lblPref.TabIndex = 20;
			this.lblPref.Text = "Perf";
			this.lblPref.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCap
			// 
			this.lblCap.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCap.BackColor = System.Drawing.Color.Teal;
			this.lblCap.ForeColor = System.Drawing.Color.White;
			this.lblCap.Location = new System.Drawing.Point(180, 90);
			this.lblCap.Name = "lblCap";
			this.lblCap.Size = new System.Drawing.Size(56, 16);
			this.lblCap.TabIndex = 21;
			this.lblCap.Text = "Cap";
			this.lblCap.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMng
			// 
			this.lblMng.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMng.BackColor = System.Drawing.Color.Teal;
			this.lblMng.ForeColor = System.Drawing.Color.White;
			this.lblMng.Location = new System.Drawing.Point(296, 90);
			this.lblMng.Name = "lblMng";
			this.lblMng.Size = new System.Drawing.Size(56, 16);
			this.lblMng.TabIndex = 22;
			this.lblMng.Text = "Mng";
			this.lblMng.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMng.Visible = false;
			// 
			// lblRel
			// 
			this.lblRel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblRel.BackColor = System.Drawing.Color.Teal;
			this.lblRel.ForeColor = System.Drawing.Color.White;
			this.lblRel.Location = new System.Drawing.Point(232, 90);
			this.lblRel.Name = "lblRel";
			this.lblRel.Size = new System.Drawing.Size(56, 16);
			this.lblRel.TabIndex = 23;
			this.lblRel.Text = "Rel";
			this.lblRel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblScal
			// 
			this.lblScal.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblScal.BackColor = System.Drawing.Color.Teal;
			this.lblScal.ForeColor = System.Drawing.Color.White;
			this.lblScal.Location = new System.Drawing.Point(344, 90);
			this.lblScal.Name = "lblScal";
			this.lblScal.Size = new System.Drawing.Size(56, 16);
			this.lblScal.TabIndex = 24;
			this.lblScal.Text = "Scal";
			this.lblScal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblScal.Visible = false;
			// 
			// lblAval
			// 
			this.lblAval.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblAval.BackColor = System.Drawing.Color.Teal;
			this.lblAval.ForeColor = System.Drawing.Color.White;
			this.lblAval.Location = new System.Drawing.Point(400, 90);
			this.lblAval.Name = "lblAval";
			this.lblAval.Size = new System.Drawing.Size(56, 16);
			this.lblAval.TabIndex = 25;
			this.lblAval.Text = "Aval";
			this.lblAval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAval.Visible = false;
			// 
			// lblMedia
			// 
			this.lblMedia.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMedia.BackColor = System.Drawing.Color.Teal;
			this.lblMedia.ForeColor = System.Drawing.Color.White;
			this.lblMedia.Location = new System.Drawing.Point(456, 90);
			this.lblMedia.Name = "lblMedia";
			this.lblMedia.Size = new System.Drawing.Size(56, 16);
			this.lblMedia.TabIndex = 26;
			this.lblMedia.Text = "Media";
			this.lblMedia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMedia.Visible = false;
			// 
			// lblMediaData
			// 
			this.lblMediaData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMediaData.BackColor = System.Drawing.Color.White;
			this.lblMediaData.Location = new System.Drawing.Point(456, 106);
			this.lblMediaData.Name = "lblMediaData";
			this.lblMediaData.Size = new System.Drawing.Size(56, 16);
			this.lblMediaData.TabIndex = 34;
			this.lblMediaData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMediaData.Visible = false;
			// 
			// lblAvalData
			// 
			this.lblAvalData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblAvalData.BackColor = System.Drawing.Color.White;
			this.lblAvalData.Location = new System.Drawing.Point(400, 106);
			this.lblAvalData.Name = "lblAvalData";
			this.lblAvalData.Size = new System.Drawing.Size(56, 16);
			this.lblAvalData.TabIndex = 33;
			this.lblAvalData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblAvalData.Visible = false;
			// 
			// lblScalData
			// 
			this.lblScalData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblScalData.BackColor = System.Drawing.Color.White;
			this.lblScalData.Location = new System.Drawing.Point(344, 106);
			this.lblScalData.Name = "lblScalData";
			this.lblScalData.Size = new System.Drawing.Size(56, 16);
			this.lblScalData.TabIndex = 32;
			this.lblScalData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblScalData.Visible = false;
			// 
			// lblRelData
			// 
			this.lblRelData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblRelData.BackColor = System.Drawing.Color.White;
			this.lblRelData.Location = new System.Drawing.Point(232, 106);
			this.lblRelData.Name = "lblRelData";
			this.lblRelData.Size = new System.Drawing.Size(56, 16);
			this.lblRelData.TabIndex = 31;
			this.lblRelData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMngData
			// 
			this.lblMngData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMngData.BackColor = System.Drawing.Color.White;
			this.lblMngData.Location = new System.Drawing.Point(296, 106);
			this.lblMngData.Name = "lblMngData";
			this.lblMngData.Size = new System.Drawing.Size(56, 16);
			this.lblMngData.TabIndex = 30;
			this.lblMngData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMngData.Visible = false;
			// 
			// lblCapData
			// 
			this.lblCapData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCapData.BackColor = System.Drawing.Color.White;
			this.lblCapData.Location = new System.Drawing.Point(180, 106);
			this.lblCapData.Name = "lblCapData";
			this.lblCapData.Size = new System.Drawing.Size(56, 16);
			this.lblCapData.TabIndex = 29;
			this.lblCapData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPrefData
			// 
			this.lblPrefData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblPrefData.BackColor = System.Drawing.Color.White;
			this.lblPrefData.Location = new System.Drawing.Point(124, 106);
			this.lblPrefData.Name = "lblPrefData";
			this.lblPrefData.Size = new System.Drawing.Size(56, 16);
			this.lblPrefData.TabIndex = 28;
			this.lblPrefData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCostData
			// 
			this.lblCostData.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCostData.BackColor = System.Drawing.Color.White;
			this.lblCostData.Location = new System.Drawing.Point(68, 106);
			this.lblCostData.Name = "lblCostData";
			this.lblCostData.Size = new System.Drawing.Size(56, 16);
			this.lblCostData.TabIndex = 27;
			this.lblCostData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DesignForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblMediaData);
			this.Controls.Add(this.lblAvalData);
			this.Controls.Add(this.lblScalData);
			this.Controls.Add(this.lblRelData);
			this.Controls.Add(this.lblMngData);
			this.Controls.Add(this.lblCapData);
			this.Controls.Add(this.lblPrefData);
			this.Controls.Add(this.lblCostData);
			this.Controls.Add(this.lblMedia);
			this.Controls.Add(this.lblAval);
			this.Controls.Add(this.lblScal);
			this.Controls.Add(this.lblRel);
			this.Controls.Add(this.lblMng);
			this.Controls.Add(this.lblCap);
			this.Controls.Add(this.lblPref);
			this.Controls.Add(this.lblCost);
			this.Controls.Add(this.lstSolutionsListView);
			this.Controls.Add(this.lblSolutions);
			this.Controls.Add(this.lblRequirements);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DesignForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.DesignForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.DesignForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Throws when the form is not hosted in a LannoriaForm; the catch below turns that
				// into a message box.
				LannoriaForm lannoriaForm = (LannoriaForm)MdiParent;
				// Params are set before the null check below, so they stay changed even when the
				// screen object is missing and CallUILogic is skipped.
				lannoriaForm.Params.CurrentScreen = EnumScreens.DesignScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_NEXT;
				DesignScreen uiObj = (DesignScreen)Helper.uiScreen;
				// A screen object of another type throws InvalidCastException on the cast above
				// and lands in the catch. Only a null object reaches this message.
				if (uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE20);
					return;
				}
				lannoriaForm.CallUILogic();
			}
			catch (System.Exception err)
			{
				MessageBox.Show("Error Message : " + err.Message, "Error Message");
			}
		}

		/// <summary>
		/// Mirrors Next_Click but records OPR_BACK.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				LannoriaForm lannoriaForm = (LannoriaForm)MdiParent;
				lannoriaForm.Params.CurrentScreen = EnumScreens.DesignScreen;
				lannoriaForm.Params.Operation = EnumOperations.OPR_BACK;
				DesignScreen uiObj = (DesignScreen)Helper.uiScreen;
				if (uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE20);
					return;
				}

				lannoriaForm.CallUILogic();
			}
			catch (System.Exception err)
			{
				MessageBox.Show("Error Message : " + err.Message, "Error Message");
			}
		}

		private void DesignForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				SuspendLayout();

				// If the parent is not a LannoriaForm, this cast throws and the window is not
				// maximized.
				LannoriaForm lannoriaForm = (LannoriaForm)MdiParent;
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				MaximizeBox=false;
				MinimizeBox = false;

				ResumeLayout();
			}
			catch (System.Exception err)
			{
				MessageBox.Show("Error Message : " + err.Message, "Error Message");
			}
		}

		internal override void LoadControlState()
		{
			try
			{
				DesignScreen uiObj = (DesignScreen)Helper.uiScreen;
				if (uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE20);
					return;
				}

				// Only the solutions list gets its enabled state from the screen object; the
				// labels keep their designer state.
				EnableState(lstSolutionsListView, uiObj.ctrllstDesignInfoList.uiState.state);
			}
			catch (System.Exception err)
			{
				MessageBox.Show("Error Message : " + err.Message, "Error Message");
			}
		}

		internal override void LoadControlData()
		{
			try
			{
				DesignScreen uiObj = (DesignScreen)Helper.uiScreen;
				if (uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE20);
					return;
				}

				//--this block added on 10th May 2007 to set design name into UI screen
				this.Title.Text = uiObj.ctrltxtScreenTitle.UiData.stringData;
				// formatTitle returns a label, and that label replaces the Title field.
				this.Title = formatTitle(this.Title);
				//--------End block--------

				if (uiObj.ctrllblCost.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblCostData.Text = uiObj.ctrllblCost.UiData.stringData.ToString();
				}

				if (uiObj.ctrllblPerformance.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblPrefData.Text = uiObj.ctrllblPerformance.UiData.stringData.ToString();
				}

				if (uiObj.ctrllblCapacity.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblCapData.Text = uiObj.ctrllblCapacity.UiData.stringData.ToString();
				}

				if (uiObj.ctrllblManageability.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblMngData.Text = uiObj.ctrllblManageability.UiData.stringData.ToString();
				}

				if (uiObj.ctrllblReliability.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblRelData.Text = uiObj.ctrllblReliability.UiData.stringData.ToString();
				}

				if (uiObj.ctrllblScalability.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblScalData.Text = uiObj.ctrllblScalability.UiData.stringData.ToString();
				}

				if (uiObj.ctrllblAvaialibilty.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblAvalData.Text = uiObj.ctrllblAvaialibilty.UiData.stringData.ToString();
				}

				if (uiObj.ctrllblMediaRetention.UiData.format == EnumDataFormat.DF_STRING)
				{
					this.lblMediaData.Text = uiObj.ctrllblMediaRetention.UiData.stringData.ToString();
				}

				if (uiObj.ctrllstDesignInfoList.UiData.format == EnumDataFormat.DF_DESIGNINFO)
				{
					// Clearing first stops repeated loads from adding the same rows again.
					this.lstSolutionsListView.Items.Clear();
					foreach (DesignInfo cSolutinInfo in uiObj.ctrllstDesignInfoList.UiData.designInfoList)
					{
						string[] LVDATA = new string[] 
											  {
												  cSolutinInfo.SolutionName.ToString(),
												  cSolutinInfo.Relevance.ToString(),
												  cSolutinInfo.Description.ToString()
											  };
						// Each string fills one column in order, and the 0 is the item's image
						// index.
						this.lstSolutionsListView.Items.Add(new ListViewItem(LVDATA,0));
					}
				}
			}
			catch (System.Exception err)
			{
				MessageBox.Show("Error Message : " + err.Message, "Error Message");
			}
		}

		/// <summary>
		/// Does the reverse of LoadControlData: it writes label texts and list rows back into the
		/// screen object, but only for fields whose format matches.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				DesignScreen uiObj = (DesignScreen)Helper.uiScreen;
				if (uiObj == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE20);
					return;
				}

				if (uiObj.ctrllblAvaialibilty.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblAvaialibilty.UiData.stringData = this.lblAvalData.Text;
				}

				if (uiObj.ctrllblCapacity.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblCapacity.UiData.stringData = this.lblCapData.Text;
				}

				if (uiObj.ctrllblCost.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblCost.UiData.stringData = this.lblCostData.Text;
				}

				if (uiObj.ctrllblManageability.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblManageability.UiData.stringData = this.lblMngData.Text;
				}

				if (uiObj.ctrllblMediaRetention.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblMediaRetention.UiData.stringData = this.lblMediaData.Text;
				}

				if (uiObj.ctrllblPerformance.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblPerformance.UiData.stringData = this.lblPrefData.Text;
				}

				if (uiObj.ctrllblReliability.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblReliability.UiData.stringData = this.lblRelData.Text;
				}

				if (uiObj.ctrllblScalability.UiData.format == EnumDataFormat.DF_STRING)
				{
					uiObj.ctrllblScalability.UiData.stringData = this.lblScalData.Text;
				}

				if (uiObj.ctrllstDesignInfoList.UiData.format == EnumDataFormat.DF_DESIGNINFO)
				{
					// The list is rebuilt from scratch. For example, a view with 2 rows leaves
					// designInfoList with exactly 2 new DesignInfo entries, whatever it held
					// before.
					uiObj.ctrllstDesignInfoList.UiData.designInfoList.Clear();
					for (int index = 0; index < this.lstSolutionsListView.Items.Count; index++)
					{
						DesignInfo cSolutinInfo = new DesignInfo();
						cSolutinInfo.SolutionName = this.lstSolutionsListView.Items[index].SubItems[0].Text.ToString();
						cSolutinInfo.Relevance = this.lstSolutionsListView.Items[index].SubItems[1].Text.ToString();
						cSolutinInfo.Description = this.lstSolutionsListView.Items[index].SubItems[2].Text.ToString();
						uiObj.ctrllstDesignInfoList.UiData.designInfoList.Add(cSolutinInfo);
					}
				}
			}
			catch (System.Exception err)
			{
				MessageBox.Show("Error Message : " + err.Message, "Error Message");
			}
		}

		private void DesignForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 on this form opens a fixed topic in the shared help file.
			System.Windows.Forms.Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Design_Main_Page.htm");
		}
	}

}
