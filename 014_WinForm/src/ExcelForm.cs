/*
 * Shows the bill of material of the current ExcelScreen, taken from Helper.uiScreen, in two
 * ListViews, one for devices and one for accessories, each with part number, description and
 * quantity columns. LoadControlData copies the screen title and both lists into the form, going
 * through FillList. LoadControlState sets each list's enabled state from the screen's control
 * state. Back and Next pass OPR_BACK or OPR_NEXT to the base form's generic CallScreen for the
 * ExcelScreen, with ERR_MESSAGE32 as the error message.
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

	/// <summary>
	/// Spreadsheet step of a solution: shows the bill of material that was exported to Excel when
	/// the screen was entered.
	/// </summary>
	public class ExcelForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.ListView lstBOMDevices;
		private System.Windows.Forms.ColumnHeader lstBOMDevicesPartNumber;
		private System.Windows.Forms.ColumnHeader lstBOMDevicesDescription;
		private System.Windows.Forms.ColumnHeader lstBOMDevicesQuantity;
		private System.Windows.Forms.ListView lstBOMAccessories;
		private System.Windows.Forms.ColumnHeader lstBOMAccessoriesPartNumber;
		private System.Windows.Forms.ColumnHeader lstBOMAccessoriesDescription;
		private System.Windows.Forms.ColumnHeader lstBOMAccessoriesQuantity;
		private System.Windows.Forms.Label lblDevices;
		private System.Windows.Forms.Label lblAccessories;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ExcelForm()
		{
			InitializeComponent();
		}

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
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.Label();
			this.lstBOMDevices = new System.Windows.Forms.ListView();
			this.lstBOMDevicesPartNumber = new System.Windows.Forms.ColumnHeader();
			this.lstBOMDevicesDescription = new System.Windows.Forms.ColumnHeader();
			this.lstBOMDevicesQuantity = new System.Windows.Forms.ColumnHeader();
			this.lstBOMAccessories = new System.Windows.Forms.ListView();
			this.lstBOMAccessoriesPartNumber = new System.Windows.Forms.ColumnHeader();
			this.lstBOMAccessoriesDescription = new System.Windows.Forms.ColumnHeader();
			this.lstBOMAccessoriesQuantity = new System.Windows.Forms.ColumnHeader();
			this.lblDevices = new System.Windows.Forms.Label();
			this.lblAccessories = new System.Windows.Forms.Label();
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
			this.ButtonPanel.TabIndex = 10;
			//
			// btnBack
			//
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.Location = new System.Drawing.Point(338, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 1;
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
			this.btnNext.TabIndex = 0;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			//
			// Title
			//
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 11;
			this.Title.Text = "Excel";
			//
			// lblDevices
			//
			this.lblDevices.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDevices.Location = new System.Drawing.Point(8, 56);
			this.lblDevices.Name = "lblDevices";
			this.lblDevices.Size = new System.Drawing.Size(576, 16);
			this.lblDevices.TabIndex = 12;
			this.lblDevices.Text = "Devices";
			//
			// lstBOMDevices
			//
			this.lstBOMDevices.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstBOMDevices.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.lstBOMDevicesPartNumber,
			this.lstBOMDevicesDescription,
			this.lstBOMDevicesQuantity});
			this.lstBOMDevices.Location = new System.Drawing.Point(8, 80);
			this.lstBOMDevices.Name = "lstBOMDevices";
			this.lstBOMDevices.Size = new System.Drawing.Size(576, 176);
			this.lstBOMDevices.TabIndex = 2;
			this.lstBOMDevices.View = System.Windows.Forms.View.Details;
			this.lstBOMDevicesPartNumber.Text = "Part Number";
			this.lstBOMDevicesPartNumber.Width = 100;
			this.lstBOMDevicesDescription.Text = "Description";
			this.lstBOMDevicesDescription.Width = 380;
			this.lstBOMDevicesQuantity.Text = "Quantity";
			//
			// lblAccessories
			//
			this.lblAccessories.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblAccessories.Location = new System.Drawing.Point(8, 264);
			this.lblAccessories.Name = "lblAccessories";
			this.lblAccessories.Size = new System.Drawing.Size(576, 16);
			this.lblAccessories.TabIndex = 13;
			this.lblAccessories.Text = "Accessories";
			//
			// lstBOMAccessories
			//
			this.lstBOMAccessories.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstBOMAccessories.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.lstBOMAccessoriesPartNumber,
			this.lstBOMAccessoriesDescription,
			this.lstBOMAccessoriesQuantity});
			this.lstBOMAccessories.Location = new System.Drawing.Point(8, 288);
			this.lstBOMAccessories.Name = "lstBOMAccessories";
			this.lstBOMAccessories.Size = new System.Drawing.Size(576, 152);
			this.lstBOMAccessories.TabIndex = 3;
			this.lstBOMAccessories.View = System.Windows.Forms.View.Details;
			this.lstBOMAccessoriesPartNumber.Text = "Part Number";
			this.lstBOMAccessoriesPartNumber.Width = 100;
			this.lstBOMAccessoriesDescription.Text = "Description";
			this.lstBOMAccessoriesDescription.Width = 380;
			this.lstBOMAccessoriesQuantity.Text = "Quantity";
			//
			// ExcelForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lstBOMAccessories);
			this.Controls.Add(this.lblAccessories);
			this.Controls.Add(this.lstBOMDevices);
			this.Controls.Add(this.lblDevices);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.Title);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExcelForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.LannoriaBaseForm_Load);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Back_Click(object sender, System.EventArgs e)
		{
			// Back and Next differ only in the operation they pass; the screen type, screen id and
			// message are the same.
			this.CallScreen<ExcelScreen>(EnumScreens.ExcelScreen, EnumOperations.OPR_BACK, GlobalDefinition.ERR_MESSAGE32);
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			this.CallScreen<ExcelScreen>(EnumScreens.ExcelScreen, EnumOperations.OPR_NEXT, GlobalDefinition.ERR_MESSAGE32);
		}

		internal override void LoadControlState()
		{
			try
			{
				// If the current screen is of another type, the cast throws InvalidCastException,
				// which the catch below turns into a message box.
				ExcelScreen screen = (ExcelScreen)Helper.uiScreen;
				// With no current screen, only ERR_MESSAGE32 is shown, and both lists keep their
				// previous enabled state.
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE32);
					return;
				}
				this.EnableState(lstBOMDevices, screen.ctrllstBOMInfo.uiState.state);
				this.EnableState(lstBOMAccessories, screen.ctrllstAccessoryInfo.uiState.state);
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}

		internal override void LoadControlData()
		{
			try
			{
				ExcelScreen screen = (ExcelScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE32);
					return;
				}
				this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				Title = formatTitle(Title);

				// The devices list and the accessories list are filled independently, so a list
				// whose data is not in DF_BOM format keeps its old rows while the other list is
				// still updated.
				this.FillList(lstBOMDevices, screen.ctrllstBOMInfo.UiData);
				this.FillList(lstBOMAccessories, screen.ctrllstAccessoryInfo.UiData);
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}

		private void FillList(ListView list, Lannoria.UILogic.Screens.Control.UIData.UIData data)
		{
			// Data in any format other than DF_BOM is ignored, and the list is left untouched.
			if(data.format == EnumDataFormat.DF_BOM)
			{
				// Clearing first means a reload replaces the rows instead of appending to them,
				// and an empty bomInfoList leaves the list empty.
				list.Items.Clear();
				foreach(BOMInfo info in data.bomInfoList)
				{
					// The cell order has to match the column order, which is part number,
					// description, quantity. A quantity of 3 shows as "3".
					list.Items.Add(new ListViewItem(new string[] {info.PartNumber, info.Description, info.Quantity.ToString()}));
				}
			}
		}
	}
}
