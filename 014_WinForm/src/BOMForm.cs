/*
 * Shows a bill of materials in two checkbox list views, with devices at the top and accessories
 * below, as a maximized child of an MDI parent. The rows and control states come from the shared
 * screen object held in Helper.uiScreen, cast to BOMScreen, through the LoadControlState and
 * LoadControlData overrides. The Add, Delete, Next and Back handlers flag rows on that screen's
 * bomInfoList entries or set CurrentScreen and Operation on the parent's Params, and only then
 * call CallUILogic. The export links merge both lists with the parent's FillBOMObject and pass the
 * result to ExportData. Most handlers catch any exception and show its message in a box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

namespace WinForm
{
	/// <summary>
	/// Summary description for BOMForm.
	/// </summary>
	public class BOMForm : LannoriaBaseForm
	{
		
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Button Next;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.Label lblRegion;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColPartNumber;
		private System.Windows.Forms.ColumnHeader ColDescription;
		private System.Windows.Forms.ColumnHeader ColQuantity;
		private System.Windows.Forms.Label lblTitle2;
		private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.LinkLabel lnkSpreadsheet;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ColumnHeader ColAccessoriesSelect;
		private System.Windows.Forms.ColumnHeader ColAccessoriesPartNumber;
		private System.Windows.Forms.ColumnHeader ColAccessoriesDescription;
		private System.Windows.Forms.ColumnHeader ColAccessoriesQuantity;
		/// <summary>
		/// Its rows match screen.ctrllstBOMInfo.UiData.bomInfoList one to one and in the same
		/// order, so a row index doubles as an index into that list.
		/// </summary>
		private System.Windows.Forms.ListView lstBOMDevicesListView;
		/// <summary>
		/// Its rows match screen.ctrllstAccessoryInfo.UiData.bomInfoList by index, and column 1
		/// holds the part number that checkInAccessories compares.
		/// </summary>
		private System.Windows.Forms.ListView lstBOMAccessoriesListView;
		private System.Windows.Forms.LinkLabel lnkWord;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BOMForm()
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
			// Managed components are released only when called from Dispose(), not from the
			// finalizer path; the base call runs in both cases.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BOMForm));
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.Back = new System.Windows.Forms.Button();
			this.Next = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.Label();
			this.lblRegion = new System.Windows.Forms.Label();
			this.lstBOMDevicesListView = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColPartNumber = new System.Windows.Forms.ColumnHeader();
			this.ColDescription = new System.Windows.Forms.ColumnHeader();
			this.ColQuantity = new System.Windows.Forms.ColumnHeader();
			this.lstBOMAccessoriesListView = new System.Windows.Forms.ListView();
			this.ColAccessoriesSelect = new System.Windows.Forms.ColumnHeader();
			this.ColAccessoriesPartNumber = new System.Windows.Forms.ColumnHeader();
			this.ColAccessoriesDescription = new System.Windows.Forms.ColumnHeader();
			this.ColAccessoriesQuantity = new System.Windows.Forms.ColumnHeader();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnAdd = new System.Windows.Forms.Button();
			this.lnkSpreadsheet = new System.Windows.Forms.LinkLabel();
			this.lnkWord = new System.Windows.Forms.LinkLabel();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.Back);
			this.ButtonPanel.Controls.Add(this.Next);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 448);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(584, 40);
			this.ButtonPanel.TabIndex = 20;
			// 
			// Back
			// 
			this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Back.BackColor = System.Drawing.SystemColors.Control;
			this.Back.Location = new System.Drawing.Point(334, 8);
			this.Back.Name = "Back";
			this.Back.Size = new System.Drawing.Size(75, 24);
			this.Back.TabIndex = 3;
			this.Back.Text = "<< Back";
			this.Back.Click += new System.EventHandler(this.Back_Click);
			// 
			// Next
			// 
			this.Next.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Next.BackColor = System.Drawing.SystemColors.Control;
			this.Next.Location = new System.Drawing.Point(415, 8);
			this.Next.Name = "Next";
			this.Next.Size = new System.Drawing.Size(75, 24);
			this.Next.TabIndex = 1;
			this.Next.Text = "Next >>";
			this.Next.Click += new System.EventHandler(this.Next_Click);
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(-4, 14);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 21;
			this.Title.Text = "Bill of Materials";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblRegion
			// 
			this.lblRegion.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblRegion.Location = new System.Drawing.Point(4, 46);
			this.lblRegion.Name = "lblRegion";
			this.lblRegion.Size = new System.Drawing.Size(112, 16);
			this.lblRegion.TabIndex = 22;
			this.lblRegion.Text = "Region US";
			// 
			// lstBOMDevicesListView
			// 
			this.lstBOMDevicesListView.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstBOMDevicesListView.CheckBoxes = true;
			this.lstBOMDevicesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									 this.ColSelect,
																									 this.ColPartNumber,
																									 this.ColDescription,
																									 this.ColQuantity});
			this.lstBOMDevicesListView.FullRowSelect = true;
			this.lstBOMDevicesListView.Location = new System.Drawing.Point(-4, 70);
			this.lstBOMDevicesListView.MultiSelect = false;
			this.lstBOMDevicesListView.Name = "lstBOMDevicesListView";
			this.lstBOMDevicesListView.Size = new System.Drawing.Size(592, 136);
			this.lstBOMDevicesListView.TabIndex = 23;
			this.lstBOMDevicesListView.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			// 
			// ColPartNumber
			// 
			this.ColPartNumber.Text = "Part Number";
			this.ColPartNumber.Width = 100;
			// 
			// ColDescription
			// 
			this.ColDescription.Text = "Description";
			this.ColDescription.Width = 285;
			// 
			// ColQuantity
			// 
			this.ColQuantity.Text = "Quantity";
			this.ColQuantity.Width = 80;
			// 
			// lstBOMAccessoriesListView
			// 
			this.lstBOMAccessoriesListView.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstBOMAccessoriesListView.CheckBoxes = true;
			this.lstBOMAccessoriesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																										 this.ColAccessoriesSelect,
																										 this.ColAccessoriesPartNumber,
																										 this.ColAccessoriesDescription,
																										 this.ColAccessoriesQuantity});
			this.lstBOMAccessoriesListView.FullRowSelect = true;
			this.lstBOMAccessoriesListView.Location = new System.Drawing.Point(-4, 270);
			this.lstBOMAccessoriesListView.MultiSelect = false;
			this.lstBOMAccessoriesListView.Name = "lstBOMAccessoriesListView";
			this.lstBOMAccessoriesListView.Size = new System.Drawing.Size(592, 144);
			this.lstBOMAccessoriesListView.TabIndex = 24;
			this.lstBOMAccessoriesListView.View = System.Windows.Forms.View.Details;
			// 
			// ColAccessoriesSelect
			// 
			this.ColAccessoriesSelect.Text = "Select";
			// 
			// ColAccessoriesPartNumber
			// 
			this.ColAccessoriesPartNumber.Text = "Part Number";
			this.ColAccessoriesPartNumber.Width = 100;
			// 
			// ColAccessoriesDescription
			// 
			this.ColAccessoriesDescription.Text = "Description";
			this.ColAccessoriesDescription.Width = 284;
			// 
			// ColAccessoriesQuantity
			// 
			this.ColAccessoriesQuantity.Text = "Quantity";
			this.ColAccessoriesQuantity.Width = 80;
			// 
			// lblTitle2
			// 
			this.lblTitle2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTitle2.BackColor = System.Drawing.Color.Teal;
			this.lblTitle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblTitle2.Location = new System.Drawing.Point(-4, 246);
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size(592, 23);
			this.lblTitle2.TabIndex = 25;
			this.lblTitle2.Text = "Accessories";
			this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(255, 214);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 26;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.Location = new System.Drawing.Point(255, 422);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(75, 24);
			this.btnAdd.TabIndex = 27;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// lnkSpreadsheet
			// 
			this.lnkSpreadsheet.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkSpreadsheet.Location = new System.Drawing.Point(452, 422);
			this.lnkSpreadsheet.Name = "lnkSpreadsheet";
			this.lnkSpreadsheet.Size = new System.Drawing.Size(128, 23);
			this.lnkSpreadsheet.TabIndex = 29;
			this.lnkSpreadsheet.TabStop = true;
			this.lnkSpreadsheet.Text = "Export to Spreadsheet";
			this.lnkSpreadsheet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkSpreadsheet.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSpreadsheet_LinkClicked);
			// 
			// lnkWord
			// 
			this.lnkWord.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkWord.Location = new System.Drawing.Point(372, 422);
			this.lnkWord.Name = "lnkWord";
			this.lnkWord.Size = new System.Drawing.Size(80, 23);
			this.lnkWord.TabIndex = 30;
			this.lnkWord.TabStop = true;
			this.lnkWord.Text = "Export to Word";
			this.lnkWord.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkWord.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkWord_LinkClicked);
			// 
			// BOMForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(584, 488);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lnkWord,
																		  this.lnkSpreadsheet,
																		  this.btnAdd,
																		  this.btnDelete,
																		  this.lblTitle2,
																		  this.lstBOMAccessoriesListView,
																		  this.lstBOMDevicesListView,
																		  this.lblRegion,
																		  this.ButtonPanel,
																		  this.Title});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BOMForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.BOMForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BOMForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

        
        /// <summary>
		/// Event handler for the form's load 
		/// </summary>
		/// <param name="sender">reference to the control that raised this event</param>
		/// <param name="e">event arguements</param>
		private void BOMForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.SuspendLayout();
				// A null MdiParent casts without error, but a parent of another form type throws
				// here and is reported by the catch below.
				LannoriaForm Main=(LannoriaForm)this.MdiParent;
				// The form fills the MDI client area, and the box buttons are turned off again so
				// the user cannot restore or minimize it.
				this.WindowState=FormWindowState.Maximized;
			    this.MaximizeBox=false;
				this.MinimizeBox=false;
				this.ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// sets the control states for the screen
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				// create the screen
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				// set the control state
				EnableState(lstBOMDevicesListView, screen.ctrllstBOMInfo.uiState.state);
				EnableState(lstBOMAccessoriesListView, screen.ctrllstAccessoryInfo.uiState.state);
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// sets the control data for the screen
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				// create the screen
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				// set the screen data

				if (screen.ctrltxtRegion.UiData.format == EnumDataFormat.DF_STRING)
				{
					lblRegion.Text="Region " + screen.ctrltxtRegion.UiData.stringData ;
				}

				this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				// The Title field is replaced by the label that formatTitle returns.
				this.Title = this.formatTitle(Title);

				// fill the ListView Object with BOM devices info
				string[] BOMTempListView;
				// The device rows are rebuilt only when the data has the BOM format; otherwise the
				// rows already shown stay as they are.
				if (screen.ctrllstBOMInfo.UiData.format == EnumDataFormat.DF_BOM)
				{
					
					// Clearing first keeps repeated loads from adding the rows twice.
					this.lstBOMDevicesListView.Items.Clear();
					foreach (Lannoria.UILogic.Screens.Control.UIData.ComplexData.BOMInfo BOMActual in screen.ctrllstBOMInfo.UiData.bomInfoList)
					{
						// Both branches add the same four cells, an empty checkbox cell followed
						// by part number, description and quantity. Every list entry therefore
						// gets exactly one row at its own index, which btnDelete_Click relies on.
						if (!BOMActual.BOMType)
						{
						

							this.lstBOMDevicesListView.Items.Add(new ListViewItem(
								new string[] {"",BOMActual.PartNumber.ToString(),BOMActual.Description.ToString(),
												 BOMActual.Quantity.ToString()},
								 (int)0));
						}
						else
						{
						
							BOMTempListView = new string[]{"",BOMActual.PartNumber.ToString(),BOMActual.Description.ToString(),
															  BOMActual.Quantity.ToString()};	

							this.lstBOMDevicesListView.Items.Add(new ListViewItem(BOMTempListView, (int)0));
						}
					}
				}

				// fill the ListView Object with BOM Accessories info
				if (screen.ctrllstAccessoryInfo.UiData.format == EnumDataFormat.DF_BOM)
				{
					// The accessory rows are cleared and rebuilt in list order, so CheckedIndices
					// in btnAdd_Click can index bomInfoList directly.
					this.lstBOMAccessoriesListView.Items.Clear();
					foreach (Lannoria.UILogic.Screens.Control.UIData.ComplexData.BOMInfo BOMActual in screen.ctrllstAccessoryInfo.UiData.bomInfoList)
					{
						BOMTempListView = new string[]{"",BOMActual.PartNumber.ToString(),BOMActual.Description.ToString(),
														  BOMActual.Quantity.ToString()};
						this.lstBOMAccessoriesListView.Items.Add(new ListViewItem(BOMTempListView, (int)0));
					}
				}

				// Add can be used only when there is at least one accessory row to copy.
				if(lstBOMAccessoriesListView.Items.Count>0)
				{
					btnAdd.Enabled=true;
				}
				else
				{
					btnAdd.Enabled=false;
				}
			
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// sets the control states for the screen
		/// </summary>
		private bool SetControlState()
		{
			// create the screen
			BOMScreen screen = (BOMScreen)Helper.uiScreen;

			// check if it exists
			if(screen==null)
			{
				MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
				return false;
			}

			int lstBOMDevicesCollSize= screen.ctrllstBOMInfo.UiData.bomInfoList.Count ;

			bool toShow = false;

			// The loop stops at the first entry whose BOMType is false. For the types [true,
			// false, true], toShow becomes true at the second entry.
			foreach (Lannoria.UILogic.Screens.Control.UIData.ComplexData.BOMInfo BOMActual in screen.ctrllstBOMInfo.UiData.bomInfoList) 
			{
				if (!BOMActual.BOMType) 
				{
					toShow = true ;
					break;
				}
			}

			// Delete is hidden when any entry has BOMType false. It is shown when every entry is
			// true, and also when the list is empty, because toShow then stays false.
			if (toShow)
			{
				btnDelete.Visible=false;
			}
			else 
			{
				btnDelete.Visible=true;
			}
			
			return true;
		}

		/// <summary>
		/// Event handler for the Next button click
		/// </summary>
		/// <param name="sender">reference to the control that raised this event</param>
		/// <param name="e">event arguements</param>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// set pararmeters
				LannoriaForm Main=(LannoriaForm)this.MdiParent;
				// Params must name this screen and the operation before CallUILogic runs, since
				// that call receives no arguments.
				Main.Params.CurrentScreen=EnumScreens.BomScreen;
				Main.Params.Operation=EnumOperations.OPR_NEXT;

				// create the screen
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				// call the uilogic
				Main.CallUILogic();
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Event handler for the Back button click
		/// </summary>
		/// <param name="sender">reference to the control that raised this event</param>
		/// <param name="e">event arguements</param>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				// set pararmeters
				LannoriaForm Main=(LannoriaForm)this.MdiParent;
				Main.Params.CurrentScreen=EnumScreens.BomScreen;
				Main.Params.Operation=EnumOperations.OPR_BACK;

				// create the screen
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				// call the uilogic
				Main.CallUILogic();
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			try
			{
				// create the screen
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}
				// If no accessory is checked, ERR_MESSAGE1 is shown and nothing is sent to the UI
				// logic.
				int numCount = this.lstBOMAccessoriesListView.CheckedIndices.Count ;
				if (numCount <=0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return ;
				}

				for(int i=0;i<numCount;i++)
				{
					// CheckedIndices gives row positions, and these equal bomInfoList positions
					// because LoadControlData adds one row for each entry.
					int checkedIndex = this.lstBOMAccessoriesListView.CheckedIndices[i];
					(screen.ctrllstAccessoryInfo.UiData.bomInfoList[checkedIndex] as BaseInfo).IsSelected = true;
				}

				// set pararmeters
				LannoriaForm Main=(LannoriaForm)this.MdiParent;
				Main.Params.CurrentScreen=EnumScreens.BomScreen;
				// OPR_COPY asks the UI logic to act on the accessory entries flagged IsSelected
				// above.
				Main.Params.Operation = EnumOperations.OPR_COPY;

				// call the uilogic
				Main.CallUILogic();
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				// create the screen
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				int numCount = this.lstBOMDevicesListView.CheckedIndices.Count ;
				if (numCount <=0)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return ;
				}

				int numCols = lstBOMDevicesListView.Columns.Count;
				string[] returnString = new string[numCols];

				// Every row is scanned in order, not just CheckedIndices, so the row index can
				// also address bomInfoList.
				for (int lBOMIndex= 0; lBOMIndex< lstBOMDevicesListView.Items.Count; lBOMIndex++)
				{
					if(lstBOMDevicesListView.Items[lBOMIndex].Checked)
					{
						// A checked device can be flagged only if its part number, from column 1,
						// also appears in the accessory list. For example, with devices A and B
						// checked and only A among the accessories, A is flagged, then B shows the
						// message, is unchecked, and the method returns without calling the UI
						// logic. The flag already set on A is left in place.
						if(checkInAccessories(lstBOMDevicesListView.Items[lBOMIndex].SubItems[1].Text))
						{
							(screen.ctrllstBOMInfo.UiData.bomInfoList[lBOMIndex] as BaseInfo).IsSelected = true;
						}
						else
						{
							MessageBox.Show("Cannot delete BOM Devices. Access denied");
							lstBOMDevicesListView.Items[lBOMIndex].Checked = false;
							return;
						}
					}
				}

				// set pararmeters
				LannoriaForm Main=(LannoriaForm)this.MdiParent;
				Main.Params.CurrentScreen=EnumScreens.BomScreen;
				// OPR_DELETE acts on the device entries flagged IsSelected in the loop above.
				Main.Params.Operation = EnumOperations.OPR_DELETE;

				// call the uilogic
				Main.CallUILogic();
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Returns true when any accessory row has exactly this part number in column 1. The
		/// comparison uses string.Equals, which is case-sensitive, and the method returns false
		/// when there are no accessory rows.
		/// </summary>
		private bool checkInAccessories(string PartNumber)
		{
			for(int i=0;i<this.lstBOMAccessoriesListView.Items.Count;i++)
			{
				if(PartNumber.Equals(this.lstBOMAccessoriesListView.Items[i].SubItems[1].Text))
				{
					return true;
				}
			}
			return false;
		}

		

		private void lnkSpreadsheet_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				// Both lists are merged by the parent form into one BOM object, which the export
				// then writes out.
				Lannoria.BillOfMaterial.BOM objBOM = ((LannoriaForm)this.MdiParent).FillBOMObject(screen.ctrllstBOMInfo.UiData.bomInfoList, screen.ctrllstAccessoryInfo.UiData.bomInfoList);

                Lannoria.Report.UnderConstruction.ExportData new_ExportData = new Lannoria.Report.UnderConstruction.ExportData();
				bool result = false;
				// A false result means the export failed without throwing, and is reported with
				// ERR_MESSAGE_EXCELL. Exceptions are caught below instead.
				result = new_ExportData.ExportExcel(objBOM);
				if(result == false)
				{
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE_EXCELL);
					return;
				}
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void lnkWord_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				// The Word export builds the same merged BOM object as the spreadsheet export.
				Lannoria.BillOfMaterial.BOM objBOM = ((LannoriaForm)this.MdiParent).FillBOMObject(screen.ctrllstBOMInfo.UiData.bomInfoList, screen.ctrllstAccessoryInfo.UiData.bomInfoList);

				Lannoria.Report.UnderConstruction.ExportData new_ExportData = new Lannoria.Report.UnderConstruction.ExportData();
				bool result = false;
				// A false result from ExportWord is reported with ERR_MESSAGE_WORD. Exceptions
				// fall through to the generic catch below.
				result = new_ExportData.ExportWord(objBOM);
				if(result == false)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE_WORD);
					return;
				}
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void lnkVisio_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				BOMScreen screen = (BOMScreen)Helper.uiScreen;

				// check if it exists
				if(screen==null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE30);
					return;
				}

				Lannoria.Report.UnderConstruction.ExportData new_ExportData = new Lannoria.Report.UnderConstruction.ExportData();
				bool result = false;
				result = true;
				if(result == false)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE_VISIO);
				}
			}
			catch(Exception ex)
			{
				// display the error message
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void BOMForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			#region Context Sensitive Help

			// Opens the same BOM.htm topic from GlobalDefinition.HELP_FILE whichever control on
			// the form asked for help.
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE, 
				HelpNavigator.Topic, "BOM.htm");

			#endregion
		}
	}
}
