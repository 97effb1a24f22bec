/*
 * Edits one external tape device on a screen backed by the ExternalTapeScreen in Helper.uiScreen.
 * LoadControlData copies the title, the name, the type, technology and model drop-down lists, and
 * the read-only capacity, cartridge and drive counts from the screen into the controls.
 * LoadControlState sets each control's enabled state. Every button and combo change goes through
 * CallScreen, which first writes the name and combo selections back with UpdateProject. It then
 * sets the screen, operation and node id on the MDI parent's Params and runs CallUILogic. Back
 * sends OPR_BACK, Next sends OPR_NEXT only when the name is not blank, and a combo change sends
 * OPR_REFRESH.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;

namespace WinForm
{
	/// <summary>
	/// Details of one external tape device: name, type, technology, model, capacity, cartridges
	/// and drives.
	/// </summary>
	public class ExternalTapeInformationForm : LannoriaBaseForm
	{
		#region Local Variables
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblTapeName;
		private System.Windows.Forms.Label lblTapeType;
		private System.Windows.Forms.Label lblTapeTechnology;
		private System.Windows.Forms.Label lblTapeModel;
		private System.Windows.Forms.Label lblTapeCapacity;
		private System.Windows.Forms.Label lblMaxCartridges;
		private System.Windows.Forms.Label lblNumTapeDrives;
		private System.Windows.Forms.TextBox txtTapeName;
		private System.Windows.Forms.ComboBox cmbTapeType;
		private System.Windows.Forms.ComboBox cmbTapeTechnology;
		private System.Windows.Forms.ComboBox cmbTapeModel;
		private System.Windows.Forms.TextBox txtTapeCapacity;
		private System.Windows.Forms.TextBox txtMaxCartridges;
		private System.Windows.Forms.TextBox txtNumTapeDrives;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExternalTapeInformationForm()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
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
			this.Title = new System.Windows.Forms.Label();
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblTapeName = new System.Windows.Forms.Label();
			this.lblTapeType = new System.Windows.Forms.Label();
			this.lblTapeTechnology = new System.Windows.Forms.Label();
			this.lblTapeModel = new System.Windows.Forms.Label();
			this.lblTapeCapacity = new System.Windows.Forms.Label();
			this.lblMaxCartridges = new System.Windows.Forms.Label();
			this.lblNumTapeDrives = new System.Windows.Forms.Label();
			this.txtTapeName = new System.Windows.Forms.TextBox();
			this.cmbTapeType = new System.Windows.Forms.ComboBox();
			this.cmbTapeTechnology = new System.Windows.Forms.ComboBox();
			this.cmbTapeModel = new System.Windows.Forms.ComboBox();
			this.txtTapeCapacity = new System.Windows.Forms.TextBox();
			this.txtMaxCartridges = new System.Windows.Forms.TextBox();
			this.txtNumTapeDrives = new System.Windows.Forms.TextBox();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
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
			this.Title.TabIndex = 10;
			this.Title.Text = "External Tape Information";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(104, 74);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(368, 16);
			this.lblInfo.TabIndex = 11;
			this.lblInfo.Text = "Provide the following details about your external tape device";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeName
			// 
			this.lblTapeName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeName.Location = new System.Drawing.Point(104, 116);
			this.lblTapeName.Name = "lblTapeName";
			this.lblTapeName.Size = new System.Drawing.Size(136, 16);
			this.lblTapeName.TabIndex = 12;
			this.lblTapeName.Text = "Name";
			this.lblTapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeType
			// 
			this.lblTapeType.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeType.Location = new System.Drawing.Point(104, 152);
			this.lblTapeType.Name = "lblTapeType";
			this.lblTapeType.Size = new System.Drawing.Size(136, 16);
			this.lblTapeType.TabIndex = 13;
			this.lblTapeType.Text = "Type";
			this.lblTapeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeTechnology
			// 
			this.lblTapeTechnology.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeTechnology.Location = new System.Drawing.Point(104, 192);
			this.lblTapeTechnology.Name = "lblTapeTechnology";
			this.lblTapeTechnology.Size = new System.Drawing.Size(136, 16);
			this.lblTapeTechnology.TabIndex = 14;
			this.lblTapeTechnology.Text = "Tape Technology";
			this.lblTapeTechnology.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeModel
			// 
			this.lblTapeModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeModel.Location = new System.Drawing.Point(104, 232);
			this.lblTapeModel.Name = "lblTapeModel";
			this.lblTapeModel.Size = new System.Drawing.Size(136, 16);
			this.lblTapeModel.TabIndex = 15;
			this.lblTapeModel.Text = "Model";
			this.lblTapeModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeCapacity
			// 
			this.lblTapeCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeCapacity.Location = new System.Drawing.Point(104, 272);
			this.lblTapeCapacity.Name = "lblTapeCapacity";
			this.lblTapeCapacity.Size = new System.Drawing.Size(136, 16);
			this.lblTapeCapacity.TabIndex = 16;
			this.lblTapeCapacity.Text = "Native Capacity (GB)";
			this.lblTapeCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMaxCartridges
			// 
			this.lblMaxCartridges.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMaxCartridges.Location = new System.Drawing.Point(104, 312);
			this.lblMaxCartridges.Name = "lblMaxCartridges";
			this.lblMaxCartridges.Size = new System.Drawing.Size(136, 16);
			this.lblMaxCartridges.TabIndex = 17;
			this.lblMaxCartridges.Text = "Maximum Cartridges";
			this.lblMaxCartridges.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNumTapeDrives
			// 
			this.lblNumTapeDrives.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblNumTapeDrives.Location = new System.Drawing.Point(104, 352);
			this.lblNumTapeDrives.Name = "lblNumTapeDrives";
			this.lblNumTapeDrives.Size = new System.Drawing.Size(136, 16);
			this.lblNumTapeDrives.TabIndex = 18;
			this.lblNumTapeDrives.Text = "Number of Tape Drives";
			this.lblNumTapeDrives.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTapeName
			// 
			this.txtTapeName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtTapeName.Location = new System.Drawing.Point(240, 114);
			this.txtTapeName.Name = "txtTapeName";
			this.txtTapeName.Size = new System.Drawing.Size(296, 20);
			this.txtTapeName.TabIndex = 0;
			this.txtTapeName.Text = "";
			this.txtTapeName.Leave += new System.EventHandler(this.txtTapeName_Leave);
			// 
			// cmbTapeType
			// 
			this.cmbTapeType.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbTapeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTapeType.Location = new System.Drawing.Point(240, 152);
			this.cmbTapeType.Name = "cmbTapeType";
			this.cmbTapeType.Size = new System.Drawing.Size(296, 21);
			this.cmbTapeType.TabIndex = 1;
			this.cmbTapeType.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			// 
			// cmbTapeTechnology
			// 
			this.cmbTapeTechnology.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbTapeTechnology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTapeTechnology.Location = new System.Drawing.Point(240, 192);
			this.cmbTapeTechnology.Name = "cmbTapeTechnology";
			this.cmbTapeTechnology.Size = new System.Drawing.Size(296, 21);
			this.cmbTapeTechnology.TabIndex = 2;
			this.cmbTapeTechnology.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			// 
			// cmbTapeModel
			// 
			this.cmbTapeModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbTapeModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTapeModel.Location = new System.Drawing.Point(240, 232);
			this.cmbTapeModel.Name = "cmbTapeModel";
			this.cmbTapeModel.Size = new System.Drawing.Size(296, 21);
			this.cmbTapeModel.TabIndex = 3;
			this.cmbTapeModel.SelectedIndexChanged += new System.EventHandler(this.ComboBox_SelectedIndexChanged);
			// 
			// txtTapeCapacity
			// 
			this.txtTapeCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtTapeCapacity.Location = new System.Drawing.Point(240, 272);
			this.txtTapeCapacity.Name = "txtTapeCapacity";
			this.txtTapeCapacity.ReadOnly = true;
			this.txtTapeCapacity.Size = new System.Drawing.Size(296, 20);
			this.txtTapeCapacity.TabIndex = 4;
			this.txtTapeCapacity.Text = "";
			// 
			// txtMaxCartridges
			// 
			this.txtMaxCartridges.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtMaxCartridges.Location = new System.Drawing.Point(240, 312);
			this.txtMaxCartridges.Name = "txtMaxCartridges";
			this.txtMaxCartridges.ReadOnly = true;
			this.txtMaxCartridges.Size = new System.Drawing.Size(296, 20);
			this.txtMaxCartridges.TabIndex = 5;
			this.txtMaxCartridges.Text = "";
			// 
			// txtNumTapeDrives
			// 
			this.txtNumTapeDrives.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtNumTapeDrives.Location = new System.Drawing.Point(240, 352);
			this.txtNumTapeDrives.Name = "txtNumTapeDrives";
			this.txtNumTapeDrives.ReadOnly = true;
			this.txtNumTapeDrives.Size = new System.Drawing.Size(296, 20);
			this.txtNumTapeDrives.TabIndex = 6;
			this.txtNumTapeDrives.Text = "";
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.btnBack);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 9;
			// 
			// btnBack
			// 
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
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
			// ExternalTapeInformationForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.txtNumTapeDrives);
			this.Controls.Add(this.txtMaxCartridges);
			this.Controls.Add(this.txtTapeCapacity);
			this.Controls.Add(this.cmbTapeModel);
			this.Controls.Add(this.cmbTapeTechnology);
			this.Controls.Add(this.cmbTapeType);
			this.Controls.Add(this.txtTapeName);
			this.Controls.Add(this.lblNumTapeDrives);
			this.Controls.Add(this.lblMaxCartridges);
			this.Controls.Add(this.lblTapeCapacity);
			this.Controls.Add(this.lblTapeModel);
			this.Controls.Add(this.lblTapeTechnology);
			this.Controls.Add(this.lblTapeType);
			this.Controls.Add(this.lblTapeName);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExternalTapeInformationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.LannoriaBaseForm_Load);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Back_Click(object sender, System.EventArgs e)
		{
			// Back also passes through UpdateProject inside CallScreen, so the edits reach the
			// screen data, and it requires no name.
			this.CallScreen(EnumOperations.OPR_BACK);
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			// A name made only of blanks counts as empty. In that case validate_textControls runs
			// and no operation is sent.
			if(txtTapeName.Text.Trim() == "")
			{
				this.validate_textControls(txtTapeName);
				return;
			}
			this.CallScreen(EnumOperations.OPR_NEXT);
		}

		/// <summary>
		/// Type, technology and model depend on each other, so a change of any of them has the
		/// screen refresh the lists.
		/// </summary>
		private void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting SelectedIndex in FillComboBox also raises this event, so without the
			// invalid_event check a data load could start an OPR_REFRESH of its own.
			if(invalid_event)
				return;
			this.CallScreen(EnumOperations.OPR_REFRESH);
		}

		/// <summary>
		/// Writes the controls back to the screen and hands the operation to the UI logic, for
		/// the tape the screen shows.
		/// </summary>
		private void CallScreen(EnumOperations operation)
		{
			try
			{
				// Runs first so the UI logic sees the current name and selections. UpdateProject
				// catches its own errors, so a failure there does not stop the call.
				this.UpdateProject();
				// The cast expects a LannoriaForm as MDI parent. With no parent, the next line
				// throws NullReferenceException, which is reported by the catch below.
				LannoriaForm parent = (LannoriaForm)this.MdiParent;
				parent.Params.CurrentScreen = EnumScreens.ExternalTapeScreen;
				parent.Params.Operation = operation;

				ExternalTapeScreen objScreen = (ExternalTapeScreen)Helper.uiScreen;
				if(objScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE13);
					return;
				}
				// The parent node id is cleared and the node id is taken from the screen's hidden
				// field, so the operation applies to the tape the screen already shows.
				parent.Params.ParentNodeid = string.Empty;
				parent.Params.NodeID = objScreen.ctrlhidNodeID.UiData.stringData;

				parent.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		internal override void LoadControlState()
		{
			try
			{
				ExternalTapeScreen objScreen = (ExternalTapeScreen)Helper.uiScreen;
				if(objScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE13);
					return;
				}
				EnableState(txtTapeName, objScreen.ctrltxtTapeName.uiState.state);
				EnableState(cmbTapeType, objScreen.ctrlddlTapeType.uiState.state);
				EnableState(cmbTapeTechnology, objScreen.ctrlddlTapeTechnology.uiState.state);
				EnableState(cmbTapeModel, objScreen.ctrlddlTapeModel.uiState.state);
				EnableState(txtTapeCapacity, objScreen.ctrltxtTapeCapacity.uiState.state);
				EnableState(txtMaxCartridges, objScreen.ctrltxtMaxCartridges.uiState.state);
				EnableState(txtNumTapeDrives, objScreen.ctrltxtNumTapeDrives.uiState.state);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		internal override void LoadControlData()
		{
			try
			{
				ExternalTapeScreen objScreen = (ExternalTapeScreen)Helper.uiScreen;
				if(objScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE13);
					return;
				}
				this.Title.Text = objScreen.ctrltxtScreenTitle.UiData.stringData;
				Title = formatTitle(Title);

				// Each field is copied only when its data has the expected format; otherwise the
				// control keeps its previous text.
				if(objScreen.ctrltxtTapeName.UiData.format == EnumDataFormat.DF_STRING)
				{
					txtTapeName.Text = objScreen.ctrltxtTapeName.UiData.stringData;
				}
				this.FillComboBox(cmbTapeType, objScreen.ctrlddlTapeType.UiData);
				this.FillComboBox(cmbTapeTechnology, objScreen.ctrlddlTapeTechnology.UiData);
				this.FillComboBox(cmbTapeModel, objScreen.ctrlddlTapeModel.UiData);
				// The counts arrive as integers and are shown with ToString, so 400 becomes "400".
				if(objScreen.ctrltxtTapeCapacity.UiData.format == EnumDataFormat.DF_INT)
				{
					txtTapeCapacity.Text = objScreen.ctrltxtTapeCapacity.UiData.intData.ToString();
				}
				if(objScreen.ctrltxtMaxCartridges.UiData.format == EnumDataFormat.DF_INT)
				{
					txtMaxCartridges.Text = objScreen.ctrltxtMaxCartridges.UiData.intData.ToString();
				}
				if(objScreen.ctrltxtNumTapeDrives.UiData.format == EnumDataFormat.DF_INT)
				{
					txtNumTapeDrives.Text = objScreen.ctrltxtNumTapeDrives.UiData.intData.ToString();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void FillComboBox(ComboBox comboBox, Lannoria.UILogic.Screens.Control.UIData.UIData data)
		{
			if(data.format == EnumDataFormat.DF_DROPDOWNLIST)
			{
				comboBox.Items.Clear();
				// Items are copied one at a time after the clear, so the combo ends up with
				// exactly the screen's items, in the same order.
				int size = data.drpdwnLstData.Items.Count;
				for(int i = 0; i < size; i++)
				{
					comboBox.Items.Add(data.drpdwnLstData.Items[i]);
				}
				// An index of -1 leaves nothing selected. An index of the item count or more
				// throws ArgumentOutOfRangeException, which the caller's catch reports.
				comboBox.SelectedIndex = data.drpdwnLstData.SelectedIndex;
			}
		}

		/// <summary>
		/// Only the editable fields are written back: the name and the three combo selections.
		/// Capacity, cartridges and drives are read-only and are not sent.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				ExternalTapeScreen objScreen = (ExternalTapeScreen)Helper.uiScreen;
				if(objScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE13);
					return;
				}
				if(objScreen.ctrltxtTapeName.UiData.format == EnumDataFormat.DF_STRING)
				{
					objScreen.ctrltxtTapeName.UiData.stringData = txtTapeName.Text;
				}
				this.UpdateComboBox(cmbTapeType, objScreen.ctrlddlTapeType.UiData);
				this.UpdateComboBox(cmbTapeTechnology, objScreen.ctrlddlTapeTechnology.UiData);
				this.UpdateComboBox(cmbTapeModel, objScreen.ctrlddlTapeModel.UiData);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void UpdateComboBox(ComboBox comboBox, Lannoria.UILogic.Screens.Control.UIData.UIData data)
		{
			if(data.format == EnumDataFormat.DF_DROPDOWNLIST)
			{
				// Both the index and the text are stored. With no selection the index is -1 and
				// the text becomes an empty string.
				data.drpdwnLstData.SelectedIndex = comboBox.SelectedIndex;
				if(comboBox.SelectedItem != null)
					data.drpdwnLstData.SelectedItem = comboBox.SelectedItem.ToString();
				else
					data.drpdwnLstData.SelectedItem = string.Empty;
			}
		}

		private void txtTapeName_Leave(object sender, System.EventArgs e)
		{
			// Checks the name each time focus leaves the box, not only when Next is pressed.
			this.validate_textControls(txtTapeName);
		}
	}
}
