/*
 * Shows a checkable list of solution entries taken from the SolutionSummaryScreen held in
 * Helper.uiScreen, and sends navigation back through the MDI parent's UI logic. LoadControlData
 * builds one row per entry in the screen's solution info list, while LoadControlState sets the
 * title and whether the list is enabled; both read the same shared Helper.uiScreen. Back, Next and
 * double-click each write CurrentScreen, Operation and, when a row is chosen, NodeID into the
 * parent's Params, then call CallUILogic, so Params must be filled before that call. A row's
 * position in the list view doubles as its index into solutionInfoList, which holds while rows are
 * added in list order and not re-sorted.
 */
namespace WinForm
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Resources;
	using System.Windows.Forms;
	using System.Diagnostics;
	using WinForm;
	using Lannoria.UILogic;
	using Lannoria.UILogic.Screens;
	using Lannoria.UILogic.Screens.Control.UIData;
	using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
	
	/// <summary>
	/// Every handler casts MdiParent to LannoriaForm, so this form has to be shown as a child of
	/// that parent.
	/// </summary>
	public class RelevancyForm : WinForm.LannoriaBaseForm
	{
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Back;
		/// <summary>
		/// Row indices here match solutionInfoList indices one for one, which is how Next_Click and
		/// EditSolution turn a row into a NodeId.
		/// </summary>
		private System.Windows.Forms.ListView RelavanceListView;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColRelevance;
		private System.Windows.Forms.ColumnHeader ColDescription;
		private System.Windows.Forms.Button Next;
		private System.Windows.Forms.ColumnHeader colDrives;
		private System.Windows.Forms.ColumnHeader colTapes;
		private System.Windows.Forms.ColumnHeader colOBDR;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ColumnHeader columnISV;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		public RelevancyForm()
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
			// Owned components are released only on explicit disposal; base.Dispose runs in both
			// cases.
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
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WinForm.RelevancyForm));
			this.Title = new System.Windows.Forms.Label();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.Next = new System.Windows.Forms.Button();
			this.Back = new System.Windows.Forms.Button();
			this.RelavanceListView = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColRelevance = new System.Windows.Forms.ColumnHeader();
			this.ColDescription = new System.Windows.Forms.ColumnHeader();
			this.colDrives = new System.Windows.Forms.ColumnHeader();
			this.colTapes = new System.Windows.Forms.ColumnHeader();
			this.colOBDR = new System.Windows.Forms.ColumnHeader();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.columnISV = new System.Windows.Forms.ColumnHeader();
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
			this.Title.TabIndex = 5;
			this.Title.Text = "Relevancy";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.Next,
																					   this.Back});
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 4;
			// 
			// Next
			// 
			this.Next.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Next.BackColor = System.Drawing.SystemColors.Control;
			this.Next.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Next.Location = new System.Drawing.Point(419, 8);
			this.Next.Name = "Next";
			this.Next.Size = new System.Drawing.Size(75, 24);
			this.Next.TabIndex = 1;
			this.Next.Text = "Next >>";
			this.Next.Click += new System.EventHandler(this.Next_Click);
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
			// RelavanceListView
			// 
			this.RelavanceListView.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.RelavanceListView.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.RelavanceListView.CheckBoxes = true;
			this.RelavanceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																								 this.ColSelect,
																								 this.ColRelevance,
																								 this.ColDescription,
																								 this.colDrives,
																								 this.colTapes,
																								 this.colOBDR,
                                                                                                 this.columnISV});
			this.RelavanceListView.FullRowSelect = true;
			this.RelavanceListView.Location = new System.Drawing.Point(8, 56);
			this.RelavanceListView.MultiSelect = false;
			this.RelavanceListView.Name = "RelavanceListView";
			this.RelavanceListView.Size = new System.Drawing.Size(576, 360);
			this.RelavanceListView.TabIndex = 6;
			this.RelavanceListView.View = System.Windows.Forms.View.Details;
			this.RelavanceListView.DoubleClick += new System.EventHandler(this.RelavanceListView_DoubleClick);
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			this.ColSelect.Width = 49;
			// 
			// ColRelevance
			// 
			this.ColRelevance.Text = "Relevance";
			this.ColRelevance.Width = 68;
			// 
			// ColDescription
			// 
			this.ColDescription.Text = "Description";
			this.ColDescription.Width = 247;
			// 
			// colDrives
			// 
			this.colDrives.Text = "Drives";
			this.colDrives.Width = 55;
			// 
			// colTapes
			// 
			this.colTapes.Text = "Media";
			this.colTapes.Width = 54;
			// 
			// colOBDR
			// 
			this.colOBDR.Text = "OBDR";
			this.colOBDR.Width = 51;
			// 
			// linkLabel1
			// 
			this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkLabel1.Location = new System.Drawing.Point(8, 432);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(296, 16);
			this.linkLabel1.TabIndex = 8;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "OBDR: One Button Disaster Recovery";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// columnISV
			// 
			this.columnISV.Text = "ISV";
			this.columnISV.Width = 43;
			// 
			// RelevancyForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.RelavanceListView);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RelevancyForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.RelevancyForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RelevancyForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void Back_Click(object sender, System.EventArgs e)
		{
			try 
			{
				UpdateProject();

				// Params are written before the screen check, so if the check fails they keep
				// these values without any UI logic call.
				LannoriaForm mdiform = (LannoriaForm)this.MdiParent;
				mdiform.Params.CurrentScreen = EnumScreens.SolutionSummaryScreen;
				mdiform.Params.Operation = EnumOperations.OPR_BACK;

                // get current UI screen data
                SolutionSummaryScreen screen = (SolutionSummaryScreen)Helper.uiScreen;
				if (screen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE23);
					return;
				}
				mdiform.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			try 
			{
				UpdateProject();
				// call next in UILogic
				LannoriaForm mdiform = (LannoriaForm)this.MdiParent;
				mdiform.Params.CurrentScreen = EnumScreens.SolutionSummaryScreen;
				mdiform.Params.Operation = EnumOperations.OPR_NEXT;

                // get current UI screen data
                SolutionSummaryScreen screen = (SolutionSummaryScreen)Helper.uiScreen;
				if (screen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE23);
					return;
				}

				// Only the first checked row is used: with rows 1 and 3 checked, CheckedIndices[0]
				// is 1 and that row's NodeId opens SolutionScreen. With nothing checked, the
				// summary screen gets a plain Next operation.
				int Count = RelavanceListView.CheckedIndices.Count;
				if (Count > 0)
				{
					int selectedIndex = RelavanceListView.CheckedIndices[0];
					mdiform.Params.NodeID = screen.ctrllstSolutionInfoList.UiData.solutionInfoList[selectedIndex].NodeId;
					mdiform.Params.CurrentScreen = EnumScreens.SolutionScreen;
					mdiform.Params.Operation = EnumOperations.OPR_CLICKED;			
				}
				else
				{
					mdiform.Params.CurrentScreen = EnumScreens.SolutionSummaryScreen;
					mdiform.Params.Operation = EnumOperations.OPR_NEXT;
				}
				mdiform.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void RelavanceListView_DoubleClick(object sender, System.EventArgs e)
		{
			EditSolution();
		}

		private void EditSolution()
		{
			try 
			{
				// get current UI screen data
				SolutionSummaryScreen screen = (SolutionSummaryScreen)Helper.uiScreen;
				if (screen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE23);
					return;
				}

				// Exactly one selected row is required; because MultiSelect is false, this in
				// effect rejects a double-click on empty space with nothing selected.
				int count = RelavanceListView.SelectedItems.Count;
				if (count != 1) 
				{
					MessageBox.Show(GlobalDefinition.EDIT_ERR_MESSAGE);
					return;
				}

				LannoriaForm mdiform = (LannoriaForm)this.MdiParent;
				mdiform.Params.CurrentScreen = EnumScreens.SolutionScreen;

				if (count > 0)
				{
					int selectedIndex = RelavanceListView.SelectedIndices[0];
					mdiform.Params.NodeID = screen.ctrllstSolutionInfoList.UiData.solutionInfoList[selectedIndex].NodeId;			
				}

				mdiform.Params.Operation = EnumOperations.OPR_CLICKED;
				mdiform.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void RelevancyForm_Load(object sender, System.EventArgs e)
		{
			try 
			{
				this.SuspendLayout();
        
				LannoriaForm mdiform = (LannoriaForm)this.MdiParent;
				// The form is maximized inside the MDI parent each time it loads, and the maximize
				// and minimize boxes stay hidden.
				WindowState = FormWindowState.Maximized;
				MaximizeBox = false;
				MinimizeBox = false;
				this.ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		// load control state for Enable/Disable
		internal override void LoadControlState()
		{
			try 
			{
				// get current UI screen data
				SolutionSummaryScreen screen = (SolutionSummaryScreen)Helper.uiScreen;
				if (screen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE23);
					return;
				}
	
				// The title comes from the screen data and replaces the designer's default
				// "Relevancy".
				Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				// Enabling of the list follows the uiState of the solution list control in the
				// screen data.
				EnableState(RelavanceListView, screen.ctrllstSolutionInfoList.uiState.state);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		// load control data
		internal override void LoadControlData()
		{
			try 
			{
				// get current UI screen data
				SolutionSummaryScreen screen = (SolutionSummaryScreen)Helper.uiScreen;
				if (screen == null) 
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE23);
					return;
				}

				// The rows are rebuilt only when the data is in DF_SOLUTIONINFO format; in any
				// other case the old rows and the Next button state stay as they were.
				if (screen.ctrllstSolutionInfoList.UiData.format == EnumDataFormat.DF_SOLUTIONINFO) 
				{
					RelavanceListView.Items.Clear();
					
					foreach(SolutionInfo solutioninfo in screen.ctrllstSolutionInfoList.UiData.solutionInfoList)
					{
						string OBDRSupport = string.Empty;
						// Boolean flags become "Yes" or "-" so the OBDR and ISV columns show a
						// mark only for supported entries.
						if (solutioninfo.OBDRSupport == true)
							OBDRSupport = "Yes";
						else
							OBDRSupport = "-";
						
						string ISVSupport = string.Empty;
						if (solutioninfo.ISVQualified == true)
							ISVSupport = "Yes";
						else
							ISVSupport = "-";

						// The first cell is blank because the Select column holds only the
						// checkbox; the other six follow the column order Relevance, Description,
						// Drives, Media, OBDR, ISV.
						String[] results= {"",
											 solutioninfo.Relevance.ToString(),
											 solutioninfo.Description.ToString(),
											 solutioninfo.NumberOfDrives.ToString(),
											 solutioninfo.NumberOfTapes.ToString(),
											 OBDRSupport,
											 ISVSupport};

						RelavanceListView.Items.Add(new ListViewItem(results, 0));
					}

					// Next is enabled only when at least one row was added, so an empty list
					// leaves only Back.
					if (RelavanceListView.Items.Count > 0) 
					{
						Next.Enabled = true;
					}
					else 
					{
						Next.Enabled = false;
					}
				}

				// strErrorMessage is either set to the screen's message or cleared, so a message
				// from an earlier load does not carry over.
				if (screen.ctrlstrErrorMessage.UiData.stringData != string.Empty) 
				{
					strErrorMessage = screen.ctrlstrErrorMessage.UiData.stringData;
				}
				else 
				{
					strErrorMessage = string.Empty;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		private void UpdateProject()
		{
		}

		private void RelevancyForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 opens the Solution_Sets.htm topic in the help file named by
			// GlobalDefinition.HELP_FILE.
			Help.ShowHelp(this,GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Solution_Sets.htm");	
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens the OBDR information page through the shell's default handler for the address.
			Process.Start("http://www.storage-vendor.example/products/disaster-recovery/index.html");
		}
	}
}
