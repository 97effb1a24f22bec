/*
 * Shows a schedule as a details list inside an MDI parent, with Back and Next buttons for stepping
 * between screens. Back and Next set the screen and operation in the parent's Params, then call
 * the parent's CallUILogic. LoadControlState and LoadControlData read the ScheduleViewScreen held
 * in Helper.uiScreen: the first sets the list's enabled state and the second fills the title and
 * rows. Each handler catches any exception and shows its message in a message box instead of
 * letting it escape.
 */
namespace WinForm
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lannoria.UILogic;
	using Lannoria.UILogic.Screens;
	using Lannoria.UILogic.Screens.Control.UIData.ComplexData;

	public class ScheduleForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.ColumnHeader columnVolume;
		private System.Windows.Forms.ColumnHeader columnServer;
		private System.Windows.Forms.ColumnHeader columnDataGB;
		private System.Windows.Forms.ColumnHeader columnTapeRotation;
		private System.Windows.Forms.ColumnHeader columnType;
		private System.Windows.Forms.ColumnHeader columnDay;
		private System.Windows.Forms.ColumnHeader columnStartTime;
		private System.Windows.Forms.ColumnHeader columnEstDuration;
		private System.Windows.Forms.ColumnHeader columnStackNo;
		private System.Windows.Forms.ColumnHeader columnTapeDevice;
		private System.Windows.Forms.ColumnHeader columnDriveNo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.ListView lstSchedule;
		private System.Windows.Forms.HelpProvider Help;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public ScheduleForm()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
    		// Designer components are released only on an explicit Dispose; a finalizer call
    		// (disposing false) goes straight to the base.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScheduleForm));
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.Label();
			this.lstSchedule = new System.Windows.Forms.ListView();
			this.columnServer = new System.Windows.Forms.ColumnHeader();
			this.columnVolume = new System.Windows.Forms.ColumnHeader();
			this.columnDataGB = new System.Windows.Forms.ColumnHeader();
			this.columnTapeRotation = new System.Windows.Forms.ColumnHeader();
			this.columnType = new System.Windows.Forms.ColumnHeader();
			this.columnDay = new System.Windows.Forms.ColumnHeader();
			this.columnStartTime = new System.Windows.Forms.ColumnHeader();
			this.columnEstDuration = new System.Windows.Forms.ColumnHeader();
			this.columnStackNo = new System.Windows.Forms.ColumnHeader();
			this.columnTapeDevice = new System.Windows.Forms.ColumnHeader();
			this.columnDriveNo = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.Help = new System.Windows.Forms.HelpProvider();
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
			this.ButtonPanel.TabIndex = 17;
			//
			// btnBack
			//
			this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnBack.BackColor = System.Drawing.SystemColors.Control;
			this.btnBack.Location = new System.Drawing.Point(338, 8);
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = new System.Drawing.Size(75, 24);
			this.btnBack.TabIndex = 5;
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
			this.btnNext.TabIndex = 4;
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
			this.Title.TabIndex = 18;
			this.Title.Text = "Design1";
			//
			// lstSchedule
			//
			this.lstSchedule.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstSchedule.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnServer,
			this.columnVolume,
			this.columnDataGB,
			this.columnTapeRotation,
			this.columnType,
			this.columnDay,
			this.columnStartTime,
			this.columnEstDuration,
			this.columnStackNo,
			this.columnTapeDevice,
			this.columnDriveNo});
			this.lstSchedule.Location = new System.Drawing.Point(8, 88);
			this.lstSchedule.Name = "lstSchedule";
			this.lstSchedule.Size = new System.Drawing.Size(576, 328);
			this.lstSchedule.TabIndex = 19;
			this.lstSchedule.View = System.Windows.Forms.View.Details;
			//
			// columnServer
			//
			this.columnServer.Text = "Server";
			//
			// columnVolume
			//
			this.columnVolume.Text = "Volume";
			//
			// columnDataGB
			//
			this.columnDataGB.Text = "Data (GB)";
			//
			// columnTapeRotation
			//
			this.columnTapeRotation.Text = "TapeRotation";
			//
			// columnType
			//
			this.columnType.Text = "Type";
			this.columnType.Width = 40;
			//
			// columnDay
			//
			this.columnDay.Text = "Day";
			this.columnDay.Width = 35;
			//
			// columnStartTime
			//
			this.columnStartTime.Text = "Start Time";
			//
			// columnEstDuration
			//
			this.columnEstDuration.Text = "Est Duration";
			//
			// columnStackNo
			//
			this.columnStackNo.Text = "Stack #";
			//
			// columnTapeDevice
			//
			this.columnTapeDevice.Text = "TapeDevice";
			//
			// columnDriveNo
			//
			this.columnDriveNo.Text = "Drive #";
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.label1.BackColor = System.Drawing.Color.Teal;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.label1.Location = new System.Drawing.Point(8, 56);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(592, 23);
			this.label1.TabIndex = 20;
			this.label1.Text = "Schedule";
			this.Help.HelpNamespace = "C:\\Code\\WinForm\\WinForm\\test.htm";
			//
			// ScheduleForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lstSchedule);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.Title);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ScheduleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ScheduleForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ScheduleForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		private void ScheduleForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				// The cast throws if the MDI parent is not a LannoriaForm; the catch below turns that
				// into a message box.
				LannoriaForm parent =(LannoriaForm)(this.MdiParent);
				// Fills the parent's client area. The box flags are set again here, matching the
				// values set in InitializeComponent.
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");			
			}
		}
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{	
				LannoriaForm parent =(LannoriaForm)(this.MdiParent);
				// Params is filled before the screen check, so on a null screen these values stay
				// set but CallUILogic is not reached.
				parent.Params.CurrentScreen = EnumScreens.ScheduleViewScreen;
				parent.Params.Operation = EnumOperations.OPR_BACK;
				// A different screen type in Helper.uiScreen makes this cast throw, which ends in
				// the catch below; null passes the cast and is handled by the check.
				ScheduleViewScreen screen =(ScheduleViewScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE26);
					return;
				}
				parent.CallUILogic();
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");			
			}			
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				LannoriaForm parent =(LannoriaForm)(this.MdiParent);
				// Same steps as Back_Click, but OPR_NEXT is passed so the parent's UI logic moves
				// forward.
				parent.Params.CurrentScreen = EnumScreens.ScheduleViewScreen;
				parent.Params.Operation = EnumOperations.OPR_NEXT;
				ScheduleViewScreen screen =(ScheduleViewScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE26);
					return;
				}
				parent.CallUILogic();
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");			
			}		
		}
		internal override void LoadControlState()
		{
			try
			{
				ScheduleViewScreen screen = (ScheduleViewScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE26);
					return;
				}	
				// The list's enabled state comes from the screen model's control state.
				this.EnableState(lstSchedule,screen.ctrllstSchedule.uiState.state);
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
				ScheduleViewScreen screen = (ScheduleViewScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE26);
					return;
				}
				
				this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				// The label returned by formatTitle replaces the Title field itself, so later code
				// uses the returned control.
				Title = formatTitle(Title);
				// Rows are rebuilt only for the DF_SERVERINFO format; any other format leaves the
				// current items untouched.
				if(screen.ctrllstSchedule.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_SERVERINFO)
				{
					lstSchedule.Items.Clear();
					foreach(Lannoria.UILogic.Screens.Control.UIData.ComplexData.ScheduleViewInfo info in screen.ctrllstSchedule.UiData.summaryInfo.scheduleViewInfoList)
					{
						// Eight texts fill the first eight of the eleven columns. Server stays
						// blank, and Stack #, TapeDevice and Drive # get no text.
						String[] items = new String[8];
						
						items[0] = String.Empty;
						items[1] = info.VolumeName;
						// Size is shown as plain ToString, e.g. a VolumeSize of 120 appears as
						// "120" under Data (GB).
						items[2] = info.VolumeSize.ToString();
						items[3] = info.TapeRotation;
						items[4] = info.Type;
						items[5] = info.Day;
						items[6] = info.StartTime;
						items[7] = info.EstimatedElapsedTime;

						lstSchedule.Items.Add(new ListViewItem(items,0));
					}
					
				}
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");			
			}
		}

		private void ScheduleForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// F1 opens the Schedule.htm topic of GlobalDefinition.HELP_FILE.
			System.Windows.Forms.Help.ShowHelp(this,GlobalDefinition.HELP_FILE,System.Windows.Forms.HelpNavigator.Topic,"Schedule.htm");
		}

	}
}
