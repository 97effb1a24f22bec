/*
 * Shows one solution's summary, read from the current SummaryScreen, in two text labels and four
 * lists for servers, volumes, schedules and bill of material. LoadControlState gives each list the
 * state its screen control holds, and LoadControlData sets the title, the labels and the rows.
 * Each label and list is rewritten only when its control's data format is the one expected;
 * otherwise the earlier text and rows stay. Back and Next pass the screen, an operation and an
 * error message to CallScreen. When there is no screen, the form shows ERR_MESSAGE25, and any
 * exception is shown in a message box.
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
	/// Summary of one solution: data protection software, servers, volumes, schedules and bill of
	/// material.
	/// </summary>
	public class SummaryForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblDataProtectionSW;
		private System.Windows.Forms.Label lblServerCount;
		/// <summary>
		/// Servers, volumes, schedules and bill of material each have their own Details-view list,
		/// and each list is filled from a separate list on the screen's summaryInfo.
		/// </summary>
		private System.Windows.Forms.ListView lstServers;
		private System.Windows.Forms.ColumnHeader columnServerName;
		private System.Windows.Forms.ColumnHeader columnServerType;
		private System.Windows.Forms.ColumnHeader columnServerOS;
		private System.Windows.Forms.ColumnHeader columnServerDisks;
		private System.Windows.Forms.ColumnHeader columnServerHBAs;
		private System.Windows.Forms.ListView lstVolumes;
		private System.Windows.Forms.ColumnHeader columnVolumeServer;
		private System.Windows.Forms.ColumnHeader columnVolumeName;
		private System.Windows.Forms.ColumnHeader columnVolumeCapacity;
		private System.Windows.Forms.ColumnHeader columnVolumeController;
		private System.Windows.Forms.ListView lstSchedules;
		private System.Windows.Forms.ColumnHeader columnScheduleVolume;
		private System.Windows.Forms.ColumnHeader columnScheduleDay;
		private System.Windows.Forms.ColumnHeader columnScheduleStart;
		private System.Windows.Forms.ColumnHeader columnScheduleElapsed;
		private System.Windows.Forms.ColumnHeader columnScheduleType;
		private System.Windows.Forms.ListView lstBOM;
		private System.Windows.Forms.ColumnHeader columnPartNumber;
		private System.Windows.Forms.ColumnHeader columnDescription;
		private System.Windows.Forms.ColumnHeader columnQuantity;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SummaryForm()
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
			this.lblDataProtectionSW = new System.Windows.Forms.Label();
			this.lblServerCount = new System.Windows.Forms.Label();
			this.lstServers = new System.Windows.Forms.ListView();
			this.columnServerName = new System.Windows.Forms.ColumnHeader();
			this.columnServerType = new System.Windows.Forms.ColumnHeader();
			this.columnServerOS = new System.Windows.Forms.ColumnHeader();
			this.columnServerDisks = new System.Windows.Forms.ColumnHeader();
			this.columnServerHBAs = new System.Windows.Forms.ColumnHeader();
			this.lstVolumes = new System.Windows.Forms.ListView();
			this.columnVolumeServer = new System.Windows.Forms.ColumnHeader();
			this.columnVolumeName = new System.Windows.Forms.ColumnHeader();
			this.columnVolumeCapacity = new System.Windows.Forms.ColumnHeader();
			this.columnVolumeController = new System.Windows.Forms.ColumnHeader();
			this.lstSchedules = new System.Windows.Forms.ListView();
			this.columnScheduleVolume = new System.Windows.Forms.ColumnHeader();
			this.columnScheduleDay = new System.Windows.Forms.ColumnHeader();
			this.columnScheduleStart = new System.Windows.Forms.ColumnHeader();
			this.columnScheduleElapsed = new System.Windows.Forms.ColumnHeader();
			this.columnScheduleType = new System.Windows.Forms.ColumnHeader();
			this.lstBOM = new System.Windows.Forms.ListView();
			this.columnPartNumber = new System.Windows.Forms.ColumnHeader();
			this.columnDescription = new System.Windows.Forms.ColumnHeader();
			this.columnQuantity = new System.Windows.Forms.ColumnHeader();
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
			this.Title.Text = "Summary";
			//
			// lblDataProtectionSW
			//
			this.lblDataProtectionSW.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDataProtectionSW.Location = new System.Drawing.Point(8, 56);
			this.lblDataProtectionSW.Name = "lblDataProtectionSW";
			this.lblDataProtectionSW.Size = new System.Drawing.Size(576, 16);
			this.lblDataProtectionSW.TabIndex = 12;
			this.lblDataProtectionSW.Text = "Data Protection Software :";
			//
			// lblServerCount
			//
			this.lblServerCount.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblServerCount.Location = new System.Drawing.Point(8, 80);
			this.lblServerCount.Name = "lblServerCount";
			this.lblServerCount.Size = new System.Drawing.Size(576, 16);
			this.lblServerCount.TabIndex = 13;
			this.lblServerCount.Text = "";
			//
			// lstServers
			//
			this.lstServers.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstServers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnServerName,
			this.columnServerType,
			this.columnServerOS,
			this.columnServerDisks,
			this.columnServerHBAs});
			this.lstServers.Location = new System.Drawing.Point(8, 104);
			this.lstServers.Name = "lstServers";
			this.lstServers.Size = new System.Drawing.Size(576, 80);
			this.lstServers.TabIndex = 2;
			this.lstServers.View = System.Windows.Forms.View.Details;
			this.columnServerName.Text = "Server";
			this.columnServerName.Width = 120;
			this.columnServerType.Text = "Type";
			this.columnServerType.Width = 150;
			this.columnServerOS.Text = "OS";
			this.columnServerOS.Width = 150;
			this.columnServerDisks.Text = "Internal Disks";
			this.columnServerDisks.Width = 80;
			this.columnServerHBAs.Text = "HBAs";
			//
			// lstVolumes
			//
			this.lstVolumes.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstVolumes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnVolumeServer,
			this.columnVolumeName,
			this.columnVolumeCapacity,
			this.columnVolumeController});
			this.lstVolumes.Location = new System.Drawing.Point(8, 192);
			this.lstVolumes.Name = "lstVolumes";
			this.lstVolumes.Size = new System.Drawing.Size(576, 80);
			this.lstVolumes.TabIndex = 3;
			this.lstVolumes.View = System.Windows.Forms.View.Details;
			this.columnVolumeServer.Text = "Server";
			this.columnVolumeServer.Width = 120;
			this.columnVolumeName.Text = "Volume";
			this.columnVolumeName.Width = 150;
			this.columnVolumeCapacity.Text = "Capacity (GB)";
			this.columnVolumeCapacity.Width = 90;
			this.columnVolumeController.Text = "Controller";
			this.columnVolumeController.Width = 200;
			//
			// lstSchedules
			//
			this.lstSchedules.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstSchedules.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnScheduleVolume,
			this.columnScheduleDay,
			this.columnScheduleStart,
			this.columnScheduleElapsed,
			this.columnScheduleType});
			this.lstSchedules.Location = new System.Drawing.Point(8, 280);
			this.lstSchedules.Name = "lstSchedules";
			this.lstSchedules.Size = new System.Drawing.Size(576, 80);
			this.lstSchedules.TabIndex = 5;
			this.lstSchedules.View = System.Windows.Forms.View.Details;
			this.columnScheduleVolume.Text = "Volume";
			this.columnScheduleVolume.Width = 150;
			this.columnScheduleDay.Text = "Day";
			this.columnScheduleDay.Width = 100;
			this.columnScheduleStart.Text = "Start Time";
			this.columnScheduleStart.Width = 80;
			this.columnScheduleElapsed.Text = "Estimated Elapsed Time";
			this.columnScheduleElapsed.Width = 130;
			this.columnScheduleType.Text = "Type";
			//
			// lstBOM
			//
			this.lstBOM.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstBOM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnPartNumber,
			this.columnDescription,
			this.columnQuantity});
			this.lstBOM.Location = new System.Drawing.Point(8, 368);
			this.lstBOM.Name = "lstBOM";
			this.lstBOM.Size = new System.Drawing.Size(576, 80);
			this.lstBOM.TabIndex = 4;
			this.lstBOM.View = System.Windows.Forms.View.Details;
			this.columnPartNumber.Text = "Part Number";
			this.columnPartNumber.Width = 100;
			this.columnDescription.Text = "Description";
			this.columnDescription.Width = 380;
			this.columnQuantity.Text = "Quantity";
			//
			// SummaryForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lstBOM);
			this.Controls.Add(this.lstSchedules);
			this.Controls.Add(this.lstVolumes);
			this.Controls.Add(this.lstServers);
			this.Controls.Add(this.lblServerCount);
			this.Controls.Add(this.lblDataProtectionSW);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.Title);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SummaryForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.LannoriaBaseForm_Load);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Back_Click(object sender, System.EventArgs e)
		{
			// The two buttons differ only in the operation they pass. Both also pass
			// ERR_MESSAGE25, the same message this form shows when no SummaryScreen is current.
			this.CallScreen<SummaryScreen>(EnumScreens.SummaryScreen, EnumOperations.OPR_BACK, GlobalDefinition.ERR_MESSAGE25);
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			this.CallScreen<SummaryScreen>(EnumScreens.SummaryScreen, EnumOperations.OPR_NEXT, GlobalDefinition.ERR_MESSAGE25);
		}

		internal override void LoadControlState()
		{
			try
			{
				// If the current screen is of another type, this cast throws and the catch turns
				// it into a message. A null screen passes the cast and reaches the check below.
				SummaryScreen screen = (SummaryScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE25);
					return;
				}
				// Only the four lists take a state here; the labels and buttons are left as they
				// are.
				this.EnableState(lstServers, screen.ctrllstServerSummary.uiState.state);
				this.EnableState(lstVolumes, screen.ctrllstVolumeSummary.uiState.state);
				this.EnableState(lstSchedules, screen.ctrllstScheduleSummary.uiState.state);
				this.EnableState(lstBOM, screen.ctrllstBOMSummary.uiState.state);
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
				SummaryScreen screen = (SummaryScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE25);
					return;
				}
				this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				Title = formatTitle(Title);

				// The fixed prefix is written again on each load, so the label is replaced rather
				// than growing.
				if(screen.ctrllblDataProtectionSW.UiData.format == EnumDataFormat.DF_STRING)
				{
					lblDataProtectionSW.Text = "Data Protection Software : " + screen.ctrllblDataProtectionSW.UiData.summaryInfo.DataProtectionSoftware;
				}
				if(screen.ctrllblServerCount.UiData.format == EnumDataFormat.DF_INT)
				{
					// With a ServerCount of 3, the label reads "3 " followed by
					// SUMMARY_SERVER_MSG.
					lblServerCount.Text = screen.ctrllblServerCount.UiData.summaryInfo.ServerCount.ToString() + " " + GlobalDefinition.SUMMARY_SERVER_MSG;
				}
				if(screen.ctrllstServerSummary.UiData.format == EnumDataFormat.DF_SERVERINFO)
				{
					lstServers.Items.Clear();
					foreach(ServerInfo info in screen.ctrllstServerSummary.UiData.summaryInfo.servrInfoList)
					{
						// Row cells follow the column order Server, Type, OS, Internal Disks and
						// HBAs, and the HBA count is turned into text.
						lstServers.Items.Add(new ListViewItem(new string[] {info.Name, info.Type, info.OS, info.DiskStorage, info.HBACount.ToString()}));
					}
				}
				if(screen.ctrllstVolumeSummary.UiData.format == EnumDataFormat.DF_VOLUMELIST)
				{
					lstVolumes.Items.Clear();
					foreach(VolumeInfo info in screen.ctrllstVolumeSummary.UiData.summaryInfo.volumeInfoList)
					{
						// Capacity is turned into text with ToString, so its default formatting is
						// what appears under Capacity (GB).
						lstVolumes.Items.Add(new ListViewItem(new string[] {info.ServerName, info.VolumeName, info.Capacity.ToString(), info.ControllerName}));
					}
				}
				if(screen.ctrllstScheduleSummary.UiData.format == EnumDataFormat.DF_SERVERINFO)
				{
					lstSchedules.Items.Clear();
					// Each schedule row takes the volume, day, start time, estimated elapsed time
					// and type as they are given, since all five are already text.
					foreach(ScheduleViewInfo info in screen.ctrllstScheduleSummary.UiData.summaryInfo.scheduleViewInfoList)
					{
						lstSchedules.Items.Add(new ListViewItem(new string[] {info.VolumeName, info.Day, info.StartTime, info.EstimatedElapsedTime, info.Type}));
					}
				}
				if(screen.ctrllstBOMSummary.UiData.format == EnumDataFormat.DF_BOM)
				{
					// Each list is cleared before rows are added, so a repeated load replaces the
					// rows rather than appending to them.
					lstBOM.Items.Clear();
					foreach(BOMInfo info in screen.ctrllstBOMSummary.UiData.summaryInfo.bomInfoList)
					{
						// Quantity is the only bill of material field that is converted with
						// ToString.
						lstBOM.Items.Add(new ListViewItem(new string[] {info.PartNumber, info.Description, info.Quantity.ToString()}));
					}
				}
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}
	}
}
