/*
 * Shows, as an MDI child screen, the components that simulation found to be limiting the backup
 * schedule, in a four-column details list. On load it takes its title from the parent
 * LannoriaForm's selected tree node and maximizes itself. The overridden LoadControlState and
 * LoadControlData cast the shared Helper.uiScreen to BottleneckScreen, then set the list's enabled
 * state and fill its rows from that screen. Back and Next record this screen and the direction in
 * the parent's Params, then hand control to the parent through CallUILogic. Exceptions in the
 * load, data and navigation methods are caught and shown in a message box.
 */
namespace WinForm
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

	/// <summary>
	/// Summary description for BottleneckForm.
	/// </summary>
	public class BottleneckForm : WinForm.LannoriaBaseForm
	{
		private System.Windows.Forms.ColumnHeader ColDevice;
		private System.Windows.Forms.ColumnHeader CoMaxBandWidth;
		private System.Windows.Forms.ColumnHeader ColDescription;
		private System.Windows.Forms.ColumnHeader ColCalculatedBandWidth;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.Button Next;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblInfo2;
		/// <summary>
		/// Column order here (Device, Description, Max Bandwidth, Calculated Bandwidth) must match
		/// the order of the string array built in LoadControlData, since each row is filled by
		/// position.
		/// </summary>
		private System.Windows.Forms.ListView lstBottleneckListView;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public BottleneckForm()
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
			// Owned components are released only on an explicit Dispose call, not from
			// finalization, while the base class is always given its turn.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BottleneckForm));
			this.ColDevice = new System.Windows.Forms.ColumnHeader();
			this.lblInfo = new System.Windows.Forms.Label();
			this.CoMaxBandWidth = new System.Windows.Forms.ColumnHeader();
			this.lstBottleneckListView = new System.Windows.Forms.ListView();
			this.ColDescription = new System.Windows.Forms.ColumnHeader();
			this.ColCalculatedBandWidth = new System.Windows.Forms.ColumnHeader();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.Back = new System.Windows.Forms.Button();
			this.Next = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.Label();
			this.lblInfo2 = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ColDevice
			// 
			this.ColDevice.Text = "Device";
			this.ColDevice.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColDevice.Width = 120;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(16, 67);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(568, 40);
			this.lblInfo.TabIndex = 27;
			this.lblInfo.Text = @"The Vantora backup sizing tool generates solutions by conducting many simulations of your system.  By analyzing simulation results, components that limit system performance are identified.  This 'bottleneck' display shows components that prevent your backup schedule from completing on time.";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// CoMaxBandWidth
			// 
			this.CoMaxBandWidth.Text = "Max Bandwidth";
			this.CoMaxBandWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.CoMaxBandWidth.Width = 105;
			// 
			// lstBottleneckListView
			// 
			this.lstBottleneckListView.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstBottleneckListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									this.ColDevice,
																									this.ColDescription,
																									this.CoMaxBandWidth,
																									this.ColCalculatedBandWidth});
			this.lstBottleneckListView.FullRowSelect = true;
			this.lstBottleneckListView.Location = new System.Drawing.Point(0, 131);
			this.lstBottleneckListView.MultiSelect = false;
			this.lstBottleneckListView.Name = "lstBottleneckListView";
			this.lstBottleneckListView.Size = new System.Drawing.Size(592, 256);
			this.lstBottleneckListView.TabIndex = 25;
			this.lstBottleneckListView.View = System.Windows.Forms.View.Details;
			// 
			// ColDescription
			// 
			this.ColDescription.Text = "Description";
			this.ColDescription.Width = 100;
			// 
			// ColCalculatedBandWidth
			// 
			this.ColCalculatedBandWidth.Text = "Calculated Bandwidth";
			this.ColCalculatedBandWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ColCalculatedBandWidth.Width = 125;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.Back,
																					  this.Next});
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 26;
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
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 28;
			this.Title.Text = "Bottleneck";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfo2
			// 
			this.lblInfo2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo2.Location = new System.Drawing.Point(8, 403);
			this.lblInfo2.Name = "lblInfo2";
			this.lblInfo2.Size = new System.Drawing.Size(568, 24);
			this.lblInfo2.TabIndex = 29;
			this.lblInfo2.Text = "If you have bottleneck components try to extend the backup schedule or change th" +
				"e parameters and preferences, then recalculate the solution";
			this.lblInfo2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BottleneckForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblInfo2,
																		  this.lblInfo,
																		  this.lstBottleneckListView,
																		  this.ButtonPanel,
																		  this.Title});
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BottleneckForm";
			this.Load += new System.EventHandler(this.BottleneckForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BottleneckForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void BottleneckForm_Load(object sender, System.EventArgs e)
		{
			try 
			{		
				// Layout is held while the title and window state change, so the form lays itself
				// out once at ResumeLayout.
				this.SuspendLayout();

				// The form must be an MDI child of a LannoriaForm. Without a parent, the next line
				// throws a null reference, which the catch reports.
				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;

				// The heading shows whatever string the parent returns for its selected tree node.
				Title.Text = lannoriaForm.GetSelectedTreeNode();
				WindowState = FormWindowState.Maximized;
				MaximizeBox = false;
				MinimizeBox = false;

				this.ResumeLayout();				
			} 
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message , "Error Message");
			}
		}

		
		internal override void LoadControlState()
		{
			try 
			{
				// If the shared screen holds another screen type, the cast throws and the catch
				// reports it, while a null screen gets ERR_MESSAGE28 instead.
				Lannoria.UILogic.Screens.BottleneckScreen bottleneckScreen = (Lannoria.UILogic.Screens.BottleneckScreen) Helper.uiScreen;

				if (bottleneckScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE28);
					return;
				}					

				// The list's enabled state follows the UI state held by the screen's
				// bottleneck-info control.
				EnableState(lstBottleneckListView, bottleneckScreen.ctrllstBottleneckInfo.uiState.state);
			} 
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message , "Error Message");
			}
		}

		internal override void LoadControlData()
		{
			try 
			{
				Lannoria.UILogic.Screens.BottleneckScreen bottleneckScreen = (Lannoria.UILogic.Screens.BottleneckScreen) Helper.uiScreen;

				if (bottleneckScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE28);
					return;
				}					

				// Rows are rebuilt only for the DF_BOTTLENECKINFO format, and any other format
				// leaves the existing rows untouched.
				if (bottleneckScreen.ctrllstBottleneckInfo.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_BOTTLENECKINFO)
				{					
					//Reseting the list		
					lstBottleneckListView.Items.Clear();

					//Loop thru each item
					foreach (BottleneckInfo tmpcte in bottleneckScreen.ctrllstBottleneckInfo.UiData.bottleneckInfoList)
					{
						// MaxBandwidth is converted to text here, while CalculatedBandwidth is
						// placed in the row as it is.
						string[] s = {tmpcte.Device, 
										 tmpcte.Description, 
										 tmpcte.MaxBandwidth.ToString(), 
										 tmpcte.CalculatedBandwidth};
					
						lstBottleneckListView.Items.Add(new ListViewItem(s,0));
					}
				} 
			} 
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message , "Error Message");
			}
		}
		
		private void Back_Click(object sender, System.EventArgs e)
		{
			try 
			{
				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;

				// These Params tell CallUILogic which screen is leaving and in which direction,
				// and Next_Click differs only in using OPR_NEXT.
				lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.BottleneckScreen;
				lannoriaForm.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_BACK;
				
				Lannoria.UILogic.Screens.BottleneckScreen bottleneckScreen = (Lannoria.UILogic.Screens.BottleneckScreen) Helper.uiScreen;

				if (bottleneckScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE28);
					return;
				}

				// The parent carries out the navigation only once a BottleneckScreen is confirmed
				// to be current.
				lannoriaForm.CallUILogic();		
			} 
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message , "Error Message");
			}
		}
		
		private void Next_Click(object sender, System.EventArgs e)
		{
			try 
			{
				LannoriaForm lannoriaForm = (LannoriaForm) MdiParent;

				lannoriaForm.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.BottleneckScreen;
				lannoriaForm.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEXT;
				
				Lannoria.UILogic.Screens.BottleneckScreen bottleneckScreen = (Lannoria.UILogic.Screens.BottleneckScreen) Helper.uiScreen;

				if (bottleneckScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE28);
					return;
				}

				lannoriaForm.CallUILogic();		
			} 
			catch (Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message , "Error Message");
			}		
		}

		/// <summary>
		/// F1 opens the Bottleneck.htm topic of the application help file, and unlike the other
		/// handlers this one has no try/catch.
		/// </summary>
		private void BottleneckForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Bottleneck.htm");	
		}


	}
}
