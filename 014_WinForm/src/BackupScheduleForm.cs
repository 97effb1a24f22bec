/*
 * Lets the user edit one backup schedule: the job name, server type and backup server, the backup
 * strategy, an overall start time with either a calculated or a user-set end time, a full or
 * partial type and start time for each weekday, and the media retention counts. All data passes
 * through the ScheduleScreen object held in Helper.uiScreen. LoadControlData copies it into the
 * controls in three sections, and UpdateProject writes the controls back in the same three
 * sections. Back saves and navigates without checks, while Next validates first and then saves,
 * and both then hand off through the MDI parent's CallUILogic. The key handlers share the
 * nonNumberEntered flag: KeyDown sets it and the KeyPress that follows reads it to filter
 * characters.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinForm
{
	/// <summary>
	/// Schedule screen of the wizard. It overrides the base form's LoadControlData and
	/// LoadControlState, and reads and writes the screen data only through Helper.uiScreen.
	/// </summary>
	public class BackupScheduleForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.Button Next;
		private System.Windows.Forms.Panel DataPanel;
		private System.Windows.Forms.TextBox txtBackupSets;
		private System.Windows.Forms.Label lblNos;
		private System.Windows.Forms.Label lblBackupSets;
		private System.Windows.Forms.Label lblTitle3;
		private System.Windows.Forms.Label lblTitle2;
		private System.Windows.Forms.TextBox txtEndTime;
		private System.Windows.Forms.TextBox txtStartTime;
		private System.Windows.Forms.TextBox txtCreateJob;
		private System.Windows.Forms.Label lblWindowDuration;
		private System.Windows.Forms.Label lblEndTag;
		private System.Windows.Forms.Label lblEndTime;
		private System.Windows.Forms.Label lblStartTag;
		private System.Windows.Forms.CheckBox ckbBackup; 
		private System.Windows.Forms.ComboBox cmbBackupStrategy;
		private System.Windows.Forms.Label lblBackupStrategy;
		private System.Windows.Forms.Label lblStartTime;
		private System.Windows.Forms.Label lblJobName;
		private System.Windows.Forms.TextBox txtStartSat;
		private System.Windows.Forms.TextBox txtStartFri;
		private System.Windows.Forms.TextBox txtStartThu;
		private System.Windows.Forms.TextBox txtStartWed;
		private System.Windows.Forms.TextBox txtStartTue;
		private System.Windows.Forms.TextBox txtStartMon;
		private System.Windows.Forms.TextBox txtStartSun;
		private System.Windows.Forms.ComboBox cmbSat;
		private System.Windows.Forms.ComboBox cmbFri;
		private System.Windows.Forms.ComboBox cmbThu;
		private System.Windows.Forms.ComboBox cmbWed;
		private System.Windows.Forms.ComboBox cmbTue;
		private System.Windows.Forms.ComboBox cmbMon;
		private System.Windows.Forms.ComboBox cmbSun;
		private System.Windows.Forms.CheckBox ckbSat;
		private System.Windows.Forms.CheckBox ckbFri;
		private System.Windows.Forms.CheckBox ckbThu;
		private System.Windows.Forms.CheckBox ckbWed;
		private System.Windows.Forms.CheckBox ckbTue;
		private System.Windows.Forms.CheckBox ckbSun;
		private System.Windows.Forms.CheckBox ckbMon;
		private System.Windows.Forms.Label lblWindow;
		private System.Windows.Forms.Label lblKeep;
		private System.Windows.Forms.Label lblErase;
		private System.Windows.Forms.Label lblBetween;
		private System.Windows.Forms.ComboBox cmbKeep;
		private System.Windows.Forms.ComboBox cmbErase;
		private System.Windows.Forms.ComboBox cmbBetween;
		private System.Windows.Forms.TextBox txtErase;
		private System.Windows.Forms.Label lblEraseNos;
		private System.Windows.Forms.TextBox txtBetween;
		private System.Windows.Forms.Label lblBetweenNos;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cmbServer;
		private System.Windows.Forms.ComboBox cmbType;
		private System.Windows.Forms.RadioButton rdbtnLannoriaBackupwindow;
		private System.Windows.Forms.RadioButton rdbtnUserWindow;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cmbBackupCartridgeSets;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtTimeFrame;
		private System.Windows.Forms.TextBox txtDifferentialBackupSets;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label lblUserWindowDuration;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label lblDiffBackupsKept;

		//Start flag and End Flag are for Checking the validity of Start and End Time Fields.
		//DONOT TOUCH THIS
		private const string START_FLAG = "START";
		private const string END_FLAG = "END";

		//Constants for ContrlNmae Parameter in the Method validate_Range
		private const string BACKUP_NUM = "BACKUP_NUM";
		private const string PARTIAL_BACKUP = "PARTIAL_BACKUP";
		private const string BETWEEN_FULL = "BETWEEN_FULL";
		private const string DIFFERENTIAL_BACKUPS_KEPT = "DIFFERENTIAL_BACKUPS_KEPT";

		//indicates whether the data entered is valid number or not
		private bool nonNumberEntered;

		/// <summary>
		/// Designer component container. It is released in Dispose when it was ever created.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only. The data is filled in later through LoadControlData, so the
		/// fields stay empty until then.
		/// </summary>
		public BackupScheduleForm()
		{
			InitializeComponent();			
		}
		/// <summary>
		/// Releases the designer container on an explicit dispose and then lets the base form
		/// release the controls.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BackupScheduleForm));
			this.Title = new System.Windows.Forms.Label();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.Back = new System.Windows.Forms.Button();
			this.Next = new System.Windows.Forms.Button();
			this.DataPanel = new System.Windows.Forms.Panel();
			this.label10 = new System.Windows.Forms.Label();
			this.lblUserWindowDuration = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lblDiffBackupsKept = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.cmbBackupCartridgeSets = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.rdbtnUserWindow = new System.Windows.Forms.RadioButton();
			this.rdbtnLannoriaBackupwindow = new System.Windows.Forms.RadioButton();
			this.cmbType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.cmbServer = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtStartSat = new System.Windows.Forms.TextBox();
			this.txtStartFri = new System.Windows.Forms.TextBox();
			this.txtStartThu = new System.Windows.Forms.TextBox();
			this.txtStartWed = new System.Windows.Forms.TextBox();
			this.txtStartTue = new System.Windows.Forms.TextBox();
			this.txtStartMon = new System.Windows.Forms.TextBox();
			this.txtStartSun = new System.Windows.Forms.TextBox();
			this.cmbSat = new System.Windows.Forms.ComboBox();
			this.cmbFri = new System.Windows.Forms.ComboBox();
			this.cmbThu = new System.Windows.Forms.ComboBox();
			this.cmbWed = new System.Windows.Forms.ComboBox();
			this.cmbTue = new System.Windows.Forms.ComboBox();
			this.cmbMon = new System.Windows.Forms.ComboBox();
			this.cmbSun = new System.Windows.Forms.ComboBox();
			this.ckbSat = new System.Windows.Forms.CheckBox();
			this.ckbFri = new System.Windows.Forms.CheckBox();
			this.ckbThu = new System.Windows.Forms.CheckBox();
			this.ckbWed = new System.Windows.Forms.CheckBox();
			this.ckbTue = new System.Windows.Forms.CheckBox();
			this.ckbSun = new System.Windows.Forms.CheckBox();
			this.ckbMon = new System.Windows.Forms.CheckBox();
			this.txtEndTime = new System.Windows.Forms.TextBox();
			this.txtStartTime = new System.Windows.Forms.TextBox();
			this.txtCreateJob = new System.Windows.Forms.TextBox();
			this.lblWindowDuration = new System.Windows.Forms.Label();
			this.lblEndTag = new System.Windows.Forms.Label();
			this.lblEndTime = new System.Windows.Forms.Label();
			this.lblStartTag = new System.Windows.Forms.Label();
			this.cmbBackupStrategy = new System.Windows.Forms.ComboBox();
			this.lblBackupStrategy = new System.Windows.Forms.Label();
			this.lblStartTime = new System.Windows.Forms.Label();
			this.lblJobName = new System.Windows.Forms.Label();
			this.lblTitle2 = new System.Windows.Forms.Label();
			this.txtBackupSets = new System.Windows.Forms.TextBox();
			this.lblBackupSets = new System.Windows.Forms.Label();
			this.lblTitle3 = new System.Windows.Forms.Label();
			this.txtTimeFrame = new System.Windows.Forms.TextBox();
			this.txtDifferentialBackupSets = new System.Windows.Forms.TextBox();
			this.lblWindow = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.DataPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 56;
			this.Title.Text = "Backup Schedule Creation";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.Back);
			this.ButtonPanel.Controls.Add(this.Next);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 504);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 32);
			this.ButtonPanel.TabIndex = 55;
			// 
			// Back
			// 
			this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Back.BackColor = System.Drawing.SystemColors.Control;
			this.Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Back.Location = new System.Drawing.Point(338, 4);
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
			this.Next.Location = new System.Drawing.Point(419, 4);
			this.Next.Name = "Next";
			this.Next.Size = new System.Drawing.Size(75, 24);
			this.Next.TabIndex = 1;
			this.Next.Text = "Next >>";
			this.Next.Click += new System.EventHandler(this.Next_Click);
			// 
			// DataPanel
			// 
			this.DataPanel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.DataPanel.AutoScroll = true;
			this.DataPanel.Controls.Add(this.label10);
			this.DataPanel.Controls.Add(this.lblUserWindowDuration);
			this.DataPanel.Controls.Add(this.label9);
			this.DataPanel.Controls.Add(this.label8);
			this.DataPanel.Controls.Add(this.label7);
			this.DataPanel.Controls.Add(this.lblDiffBackupsKept);
			this.DataPanel.Controls.Add(this.label5);
			this.DataPanel.Controls.Add(this.cmbBackupCartridgeSets);
			this.DataPanel.Controls.Add(this.label4);
			this.DataPanel.Controls.Add(this.label1);
			this.DataPanel.Controls.Add(this.rdbtnUserWindow);
			this.DataPanel.Controls.Add(this.rdbtnLannoriaBackupwindow);
			this.DataPanel.Controls.Add(this.cmbType);
			this.DataPanel.Controls.Add(this.label3);
			this.DataPanel.Controls.Add(this.cmbServer);
			this.DataPanel.Controls.Add(this.label2);
			this.DataPanel.Controls.Add(this.txtStartSat);
			this.DataPanel.Controls.Add(this.txtStartFri);
			this.DataPanel.Controls.Add(this.txtStartThu);
			this.DataPanel.Controls.Add(this.txtStartWed);
			this.DataPanel.Controls.Add(this.txtStartTue);
			this.DataPanel.Controls.Add(this.txtStartMon);
			this.DataPanel.Controls.Add(this.txtStartSun);
			this.DataPanel.Controls.Add(this.cmbSat);
			this.DataPanel.Controls.Add(this.cmbFri);
			this.DataPanel.Controls.Add(this.cmbThu);
			this.DataPanel.Controls.Add(this.cmbWed);
			this.DataPanel.Controls.Add(this.cmbTue);
			this.DataPanel.Controls.Add(this.cmbMon);
			this.DataPanel.Controls.Add(this.cmbSun);
			this.DataPanel.Controls.Add(this.ckbSat);
			this.DataPanel.Controls.Add(this.ckbFri);
			this.DataPanel.Controls.Add(this.ckbThu);
			this.DataPanel.Controls.Add(this.ckbWed);
			this.DataPanel.Controls.Add(this.ckbTue);
			this.DataPanel.Controls.Add(this.ckbSun);
			this.DataPanel.Controls.Add(this.ckbMon);
			this.DataPanel.Controls.Add(this.txtEndTime);
			this.DataPanel.Controls.Add(this.txtStartTime);
			this.DataPanel.Controls.Add(this.txtCreateJob);
			this.DataPanel.Controls.Add(this.lblWindowDuration);
			this.DataPanel.Controls.Add(this.lblEndTag);
			this.DataPanel.Controls.Add(this.lblEndTime);
			this.DataPanel.Controls.Add(this.lblStartTag);
			this.DataPanel.Controls.Add(this.cmbBackupStrategy);
			this.DataPanel.Controls.Add(this.lblBackupStrategy);
			this.DataPanel.Controls.Add(this.lblStartTime);
			this.DataPanel.Controls.Add(this.lblJobName);
			this.DataPanel.Controls.Add(this.lblTitle2);
			this.DataPanel.Controls.Add(this.txtBackupSets);
			this.DataPanel.Controls.Add(this.lblBackupSets);
			this.DataPanel.Controls.Add(this.lblTitle3);
			this.DataPanel.Controls.Add(this.txtTimeFrame);
			this.DataPanel.Controls.Add(this.txtDifferentialBackupSets);
			this.DataPanel.Controls.Add(this.lblWindow);
			this.DataPanel.Location = new System.Drawing.Point(0, 48);
			this.DataPanel.Name = "DataPanel";
			this.DataPanel.Size = new System.Drawing.Size(592, 616);
			this.DataPanel.TabIndex = 77;
			this.DataPanel.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BackupScheduleForm_HelpRequested);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.LightGray;
			this.label10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label10.Location = new System.Drawing.Point(216, 176);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(8, 176);
			this.label10.TabIndex = 249;
			// 
			// lblUserWindowDuration
			// 
			this.lblUserWindowDuration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblUserWindowDuration.Location = new System.Drawing.Point(112, 312);
			this.lblUserWindowDuration.Name = "lblUserWindowDuration";
			this.lblUserWindowDuration.Size = new System.Drawing.Size(56, 16);
			this.lblUserWindowDuration.TabIndex = 248;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(304, 80);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(280, 16);
			this.label9.TabIndex = 247;
			this.label9.Text = "(Choose system topology; LAN, SAN, or direct attach)";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(304, 104);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(280, 16);
			this.label8.TabIndex = 246;
			this.label8.Text = "(SAN systems can have more than one backup server)";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(8, 440);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(184, 16);
			this.label7.TabIndex = 245;
			this.label7.Text = "(Used to calculate media required)";
			// 
			// lblDiffBackupsKept
			// 
			this.lblDiffBackupsKept.Location = new System.Drawing.Point(264, 416);
			this.lblDiffBackupsKept.Name = "lblDiffBackupsKept";
			this.lblDiffBackupsKept.Size = new System.Drawing.Size(224, 16);
			this.lblDiffBackupsKept.TabIndex = 244;
			this.lblDiffBackupsKept.Text = "Number of differential backups kept";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(8, 416);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(200, 16);
			this.label5.TabIndex = 243;
			this.label5.Text = "Timeframe (weeks) for backup strategy";
			// 
			// cmbBackupCartridgeSets
			// 
			this.cmbBackupCartridgeSets.Location = new System.Drawing.Point(496, 384);
			this.cmbBackupCartridgeSets.Name = "cmbBackupCartridgeSets";
			this.cmbBackupCartridgeSets.Size = new System.Drawing.Size(88, 21);
			this.cmbBackupCartridgeSets.TabIndex = 242;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(264, 384);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(224, 16);
			this.label4.TabIndex = 241;
			this.label4.Text = "For each backup, append or use new Media";
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.LightGray;
			this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.InfoText;
			this.label1.Location = new System.Drawing.Point(0, 128);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(592, 24);
			this.label1.TabIndex = 240;
			this.label1.Text = "Schedule";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rdbtnUserWindow
			// 
			this.rdbtnUserWindow.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.rdbtnUserWindow.Location = new System.Drawing.Point(8, 248);
			this.rdbtnUserWindow.Name = "rdbtnUserWindow";
			this.rdbtnUserWindow.Size = new System.Drawing.Size(216, 16);
			this.rdbtnUserWindow.TabIndex = 239;
			this.rdbtnUserWindow.Text = "Set backup window duration";
			this.rdbtnUserWindow.Click += new System.EventHandler(this.rdbtnUserWindow_Click);
			// 
			// rdbtnLannoriaBackupwindow
			// 
			this.rdbtnLannoriaBackupwindow.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.rdbtnLannoriaBackupwindow.Location = new System.Drawing.Point(8, 224);
			this.rdbtnLannoriaBackupwindow.Name = "rdbtnLannoriaBackupwindow";
			this.rdbtnLannoriaBackupwindow.Size = new System.Drawing.Size(216, 16);
			this.rdbtnLannoriaBackupwindow.TabIndex = 238;
			this.rdbtnLannoriaBackupwindow.Text = "Let lannoria calculate backup windows";
			this.rdbtnLannoriaBackupwindow.Click += new System.EventHandler(this.rdbtnLannoriaBackupwindow_Click);
			// 
			// cmbType
			// 
			this.cmbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(112, 80);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(176, 21);
			this.cmbType.TabIndex = 237;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 80);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 16);
			this.label3.TabIndex = 236;
			this.label3.Text = "Type";
			// 
			// cmbServer
			// 
			this.cmbServer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServer.Location = new System.Drawing.Point(112, 104);
			this.cmbServer.Name = "cmbServer";
			this.cmbServer.Size = new System.Drawing.Size(176, 21);
			this.cmbServer.TabIndex = 235;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 104);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(80, 16);
			this.label2.TabIndex = 234;
			this.label2.Text = "Backup Server";
			// 
			// txtStartSat
			// 
			this.txtStartSat.Location = new System.Drawing.Point(496, 328);
			this.txtStartSat.Name = "txtStartSat";
			this.txtStartSat.Size = new System.Drawing.Size(64, 20);
			this.txtStartSat.TabIndex = 213;
			this.txtStartSat.Text = "";
			this.txtStartSat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartSat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtStartFri
			// 
			this.txtStartFri.Location = new System.Drawing.Point(496, 304);
			this.txtStartFri.Name = "txtStartFri";
			this.txtStartFri.Size = new System.Drawing.Size(64, 20);
			this.txtStartFri.TabIndex = 206;
			this.txtStartFri.Text = "";
			this.txtStartFri.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartFri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtStartThu
			// 
			this.txtStartThu.Location = new System.Drawing.Point(496, 280);
			this.txtStartThu.Name = "txtStartThu";
			this.txtStartThu.Size = new System.Drawing.Size(64, 20);
			this.txtStartThu.TabIndex = 199;
			this.txtStartThu.Text = "";
			this.txtStartThu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartThu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtStartWed
			// 
			this.txtStartWed.Location = new System.Drawing.Point(496, 256);
			this.txtStartWed.Name = "txtStartWed";
			this.txtStartWed.Size = new System.Drawing.Size(64, 20);
			this.txtStartWed.TabIndex = 192;
			this.txtStartWed.Text = "";
			this.txtStartWed.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartWed.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtStartTue
			// 
			this.txtStartTue.Location = new System.Drawing.Point(496, 232);
			this.txtStartTue.Name = "txtStartTue";
			this.txtStartTue.Size = new System.Drawing.Size(64, 20);
			this.txtStartTue.TabIndex = 185;
			this.txtStartTue.Text = "";
			this.txtStartTue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartTue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtStartMon
			// 
			this.txtStartMon.Location = new System.Drawing.Point(496, 208);
			this.txtStartMon.Name = "txtStartMon";
			this.txtStartMon.Size = new System.Drawing.Size(64, 20);
			this.txtStartMon.TabIndex = 178;
			this.txtStartMon.Text = "";
			this.txtStartMon.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartMon.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtStartSun
			// 
			this.txtStartSun.Location = new System.Drawing.Point(496, 184);
			this.txtStartSun.Name = "txtStartSun";
			this.txtStartSun.Size = new System.Drawing.Size(64, 20);
			this.txtStartSun.TabIndex = 171;
			this.txtStartSun.Text = "";
			this.txtStartSun.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartSun.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// cmbSat
			// 
			this.cmbSat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSat.Location = new System.Drawing.Point(312, 328);
			this.cmbSat.Name = "cmbSat";
			this.cmbSat.Size = new System.Drawing.Size(176, 21);
			this.cmbSat.TabIndex = 210;
			// 
			// cmbFri
			// 
			this.cmbFri.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbFri.Location = new System.Drawing.Point(312, 304);
			this.cmbFri.Name = "cmbFri";
			this.cmbFri.Size = new System.Drawing.Size(176, 21);
			this.cmbFri.TabIndex = 203;
			// 
			// cmbThu
			// 
			this.cmbThu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbThu.Location = new System.Drawing.Point(312, 280);
			this.cmbThu.Name = "cmbThu";
			this.cmbThu.Size = new System.Drawing.Size(176, 21);
			this.cmbThu.TabIndex = 196;
			// 
			// cmbWed
			// 
			this.cmbWed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWed.Location = new System.Drawing.Point(312, 256);
			this.cmbWed.Name = "cmbWed";
			this.cmbWed.Size = new System.Drawing.Size(176, 21);
			this.cmbWed.TabIndex = 189;
			// 
			// cmbTue
			// 
			this.cmbTue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTue.Location = new System.Drawing.Point(312, 232);
			this.cmbTue.Name = "cmbTue";
			this.cmbTue.Size = new System.Drawing.Size(176, 21);
			this.cmbTue.TabIndex = 182;
			// 
			// cmbMon
			// 
			this.cmbMon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMon.Location = new System.Drawing.Point(312, 208);
			this.cmbMon.Name = "cmbMon";
			this.cmbMon.Size = new System.Drawing.Size(176, 21);
			this.cmbMon.TabIndex = 175;
			// 
			// cmbSun
			// 
			this.cmbSun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSun.Location = new System.Drawing.Point(312, 184);
			this.cmbSun.Name = "cmbSun";
			this.cmbSun.Size = new System.Drawing.Size(176, 21);
			this.cmbSun.TabIndex = 168;
			// 
			// ckbSat
			// 
			this.ckbSat.Location = new System.Drawing.Point(256, 328);
			this.ckbSat.Name = "ckbSat";
			this.ckbSat.Size = new System.Drawing.Size(56, 24);
			this.ckbSat.TabIndex = 209;
			this.ckbSat.Text = "Sat";
			this.ckbSat.CheckedChanged += new System.EventHandler(this.ckbSat_CheckedChanged);
			// 
			// ckbFri
			// 
			this.ckbFri.Location = new System.Drawing.Point(256, 304);
			this.ckbFri.Name = "ckbFri";
			this.ckbFri.Size = new System.Drawing.Size(56, 24);
			this.ckbFri.TabIndex = 202;
			this.ckbFri.Text = "Fri";
			this.ckbFri.CheckedChanged += new System.EventHandler(this.ckbFri_CheckedChanged);
			// 
			// ckbThu
			// 
			this.ckbThu.Location = new System.Drawing.Point(256, 280);
			this.ckbThu.Name = "ckbThu";
			this.ckbThu.Size = new System.Drawing.Size(56, 24);
			this.ckbThu.TabIndex = 195;
			this.ckbThu.Text = "Thu";
			this.ckbThu.CheckedChanged += new System.EventHandler(this.ckbThu_CheckedChanged);
			// 
			// ckbWed
			// 
			this.ckbWed.Location = new System.Drawing.Point(256, 256);
			this.ckbWed.Name = "ckbWed";
			this.ckbWed.Size = new System.Drawing.Size(56, 24);
			this.ckbWed.TabIndex = 188;
			this.ckbWed.Text = "Wed";
			this.ckbWed.CheckedChanged += new System.EventHandler(this.ckbWed_CheckedChanged);
			// 
			// ckbTue
			// 
			this.ckbTue.Location = new System.Drawing.Point(256, 232);
			this.ckbTue.Name = "ckbTue";
			this.ckbTue.Size = new System.Drawing.Size(56, 24);
			this.ckbTue.TabIndex = 181;
			this.ckbTue.Text = "Tue";
			this.ckbTue.CheckedChanged += new System.EventHandler(this.ckbTue_CheckedChanged);
			// 
			// ckbSun
			// 
			this.ckbSun.Location = new System.Drawing.Point(256, 184);
			this.ckbSun.Name = "ckbSun";
			this.ckbSun.Size = new System.Drawing.Size(56, 24);
			this.ckbSun.TabIndex = 167;
			this.ckbSun.Text = "Sun";
			this.ckbSun.CheckedChanged += new System.EventHandler(this.ckbSun_CheckedChanged);
			// 
			// ckbMon
			// 
			this.ckbMon.Location = new System.Drawing.Point(256, 208);
			this.ckbMon.Name = "ckbMon";
			this.ckbMon.Size = new System.Drawing.Size(56, 24);
			this.ckbMon.TabIndex = 174;
			this.ckbMon.Text = "Mon";
			this.ckbMon.CheckedChanged += new System.EventHandler(this.ckbMon_CheckedChanged);
			// 
			// txtEndTime
			// 
			this.txtEndTime.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtEndTime.Location = new System.Drawing.Point(112, 272);
			this.txtEndTime.Name = "txtEndTime";
			this.txtEndTime.Size = new System.Drawing.Size(48, 20);
			this.txtEndTime.TabIndex = 164;
			this.txtEndTime.Text = "";
			this.txtEndTime.Leave += new System.EventHandler(this.txtEndTime_Leave);
			this.txtEndTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtEndTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtStartTime
			// 
			this.txtStartTime.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtStartTime.Location = new System.Drawing.Point(112, 184);
			this.txtStartTime.Name = "txtStartTime";
			this.txtStartTime.Size = new System.Drawing.Size(48, 20);
			this.txtStartTime.TabIndex = 161;
			this.txtStartTime.Text = "";
			this.txtStartTime.Leave += new System.EventHandler(this.txtStartTime_Leave);
			this.txtStartTime.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_TimeEvents);
			this.txtStartTime.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// txtCreateJob
			// 
			this.txtCreateJob.Location = new System.Drawing.Point(112, 32);
			this.txtCreateJob.Name = "txtCreateJob";
			this.txtCreateJob.Size = new System.Drawing.Size(176, 20);
			this.txtCreateJob.TabIndex = 154;
			this.txtCreateJob.Text = "";
			this.txtCreateJob.Leave += new System.EventHandler(this.txtCreateJob_Leave);
			// 
			// lblWindowDuration
			// 
			this.lblWindowDuration.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblWindowDuration.Location = new System.Drawing.Point(8, 312);
			this.lblWindowDuration.Name = "lblWindowDuration";
			this.lblWindowDuration.Size = new System.Drawing.Size(96, 16);
			this.lblWindowDuration.TabIndex = 165;
			this.lblWindowDuration.Text = "Window Duration";
			this.lblWindowDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEndTag
			// 
			this.lblEndTag.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblEndTag.Location = new System.Drawing.Point(8, 288);
			this.lblEndTag.Name = "lblEndTag";
			this.lblEndTag.Size = new System.Drawing.Size(88, 16);
			this.lblEndTag.TabIndex = 163;
			this.lblEndTag.Text = "(00:00 - 23:59)";
			this.lblEndTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblEndTime
			// 
			this.lblEndTime.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblEndTime.Location = new System.Drawing.Point(8, 272);
			this.lblEndTime.Name = "lblEndTime";
			this.lblEndTime.Size = new System.Drawing.Size(56, 16);
			this.lblEndTime.TabIndex = 162;
			this.lblEndTime.Text = "End time";
			this.lblEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartTag
			// 
			this.lblStartTag.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblStartTag.Location = new System.Drawing.Point(8, 200);
			this.lblStartTag.Name = "lblStartTag";
			this.lblStartTag.Size = new System.Drawing.Size(88, 16);
			this.lblStartTag.TabIndex = 160;
			this.lblStartTag.Text = "(00:00 - 23:59)";
			this.lblStartTag.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbBackupStrategy
			// 
			this.cmbBackupStrategy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbBackupStrategy.Location = new System.Drawing.Point(112, 56);
			this.cmbBackupStrategy.Name = "cmbBackupStrategy";
			this.cmbBackupStrategy.Size = new System.Drawing.Size(176, 21);
			this.cmbBackupStrategy.TabIndex = 155;
			this.cmbBackupStrategy.SelectedIndexChanged += new System.EventHandler(this.cmbBackupStrategy_SelectedIndexChanged);
			// 
			// lblBackupStrategy
			// 
			this.lblBackupStrategy.Location = new System.Drawing.Point(16, 56);
			this.lblBackupStrategy.Name = "lblBackupStrategy";
			this.lblBackupStrategy.Size = new System.Drawing.Size(88, 16);
			this.lblBackupStrategy.TabIndex = 158;
			this.lblBackupStrategy.Text = "Backup Strategy";
			this.lblBackupStrategy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStartTime
			// 
			this.lblStartTime.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblStartTime.Location = new System.Drawing.Point(8, 184);
			this.lblStartTime.Name = "lblStartTime";
			this.lblStartTime.Size = new System.Drawing.Size(56, 16);
			this.lblStartTime.TabIndex = 159;
			this.lblStartTime.Text = "Start time";
			this.lblStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblJobName
			// 
			this.lblJobName.Location = new System.Drawing.Point(16, 32);
			this.lblJobName.Name = "lblJobName";
			this.lblJobName.Size = new System.Drawing.Size(96, 16);
			this.lblJobName.TabIndex = 157;
			this.lblJobName.Text = "Backup job name";
			this.lblJobName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle2
			// 
			this.lblTitle2.BackColor = System.Drawing.Color.Transparent;
			this.lblTitle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTitle2.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblTitle2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblTitle2.Location = new System.Drawing.Point(0, 0);
			this.lblTitle2.Name = "lblTitle2";
			this.lblTitle2.Size = new System.Drawing.Size(592, 24);
			this.lblTitle2.TabIndex = 153;
			this.lblTitle2.Text = "Backup";
			this.lblTitle2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBackupSets
			// 
			this.txtBackupSets.Location = new System.Drawing.Point(224, 384);
			this.txtBackupSets.Name = "txtBackupSets";
			this.txtBackupSets.Size = new System.Drawing.Size(24, 20);
			this.txtBackupSets.TabIndex = 147;
			this.txtBackupSets.Text = "";
			this.txtBackupSets.Leave += new System.EventHandler(this.txtBackupSets_Leave);
			this.txtBackupSets.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Press_Keyevents);
			this.txtBackupSets.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Down_KeyEvents);
			// 
			// lblBackupSets
			// 
			this.lblBackupSets.Location = new System.Drawing.Point(8, 384);
			this.lblBackupSets.Name = "lblBackupSets";
			this.lblBackupSets.Size = new System.Drawing.Size(184, 24);
			this.lblBackupSets.TabIndex = 146;
			this.lblBackupSets.Text = "Enter the number of backup sets you want to keep on hand";
			this.lblBackupSets.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTitle3
			// 
			this.lblTitle3.BackColor = System.Drawing.Color.White;
			this.lblTitle3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTitle3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblTitle3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblTitle3.Location = new System.Drawing.Point(0, 352);
			this.lblTitle3.Name = "lblTitle3";
			this.lblTitle3.Size = new System.Drawing.Size(592, 24);
			this.lblTitle3.TabIndex = 152;
			this.lblTitle3.Text = "Media Retention";
			this.lblTitle3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtTimeFrame
			// 
			this.txtTimeFrame.Location = new System.Drawing.Point(224, 416);
			this.txtTimeFrame.Name = "txtTimeFrame";
			this.txtTimeFrame.Size = new System.Drawing.Size(24, 20);
			this.txtTimeFrame.TabIndex = 147;
			this.txtTimeFrame.Text = "";
			// 
			// txtDifferentialBackupSets
			// 
			this.txtDifferentialBackupSets.Location = new System.Drawing.Point(496, 416);
			this.txtDifferentialBackupSets.Name = "txtDifferentialBackupSets";
			this.txtDifferentialBackupSets.Size = new System.Drawing.Size(24, 20);
			this.txtDifferentialBackupSets.TabIndex = 147;
			this.txtDifferentialBackupSets.Text = "";
			// 
			// lblWindow
			// 
			this.lblWindow.BackColor = System.Drawing.Color.Transparent;
			this.lblWindow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblWindow.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblWindow.ForeColor = System.Drawing.Color.Black;
			this.lblWindow.Location = new System.Drawing.Point(0, 152);
			this.lblWindow.Name = "lblWindow";
			this.lblWindow.Size = new System.Drawing.Size(592, 24);
			this.lblWindow.TabIndex = 222;
			this.lblWindow.Text = "   All days                                                                   Day               Type of backup                         Start Time";
			this.lblWindow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// BackupScheduleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 536);
			this.ControlBox = false;
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.DataPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupScheduleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.BackupScheduleForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.BackupScheduleForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.DataPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		
		#endregion

		#region Events
		/// <summary>
		/// Saves every section and steps back without range or time checks. Any conversion error
		/// raised while saving is caught below, so nothing navigates.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs before navigation so the UI logic sees the user's current edits, including
				// a changed job name.
				UpdateProject();

				// call WAS UI After UI data lodad.. for Section One
				LannoriaForm form = (LannoriaForm) MdiParent;
				// Tells the UI logic which screen is sending and that this is a backward move;
				// CallUILogic below acts on these parameters.
				form.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.ScheduleScreen;
				form.Params.Operation     = Lannoria.UILogic.EnumOperations.OPR_BACK;
                // The cast fails with an exception caught below if the shared screen is some other
                // screen type. A null screen is reported with the standard message instead.
                Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

                if (uiScrn == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                    return; 
                }

                form.Params.ParentNodeid = string.Empty; 
                // The node id is the job name just written back by UpdateProject, so it matches
                // the text box when the job name uses the string format.
                form.Params.NodeID = uiScrn.ctrltxtJobName.UiData.stringData;
				// Hands control to the MDI parent, which uses the Params set just above.
				form.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Validates in a fixed order: job name, set counts, overall start time, each enabled day's
		/// start time, then the end time. It stops at the first failure, so only one message shows
		/// at a time. Only after all checks pass does it save and move forward.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{

				// validate_CreateJob only shows a message and sets focus, so the empty check that
				// follows is what stops the handler.
				validate_CreateJob();
				if(txtCreateJob.Text == "")
					return;
				//Validation of  BACKUP SETS
				if(validate_Range(txtBackupSets,BACKUP_NUM) == false)				
				    return;

				//Validation of DIFFERENTIAL BACKUP SETS
				if((txtDifferentialBackupSets.Enabled == true)
					&& (validate_Range(txtDifferentialBackupSets,DIFFERENTIAL_BACKUPS_KEPT) == false))
				    return;

				// Start Time Validation
				if(!Validate_Time(txtStartTime))
				{
					txtStartTime.Focus();
					return;
				}

				// The Below condition checks the Overall Sunday Start time is validated or not
				if(txtStartSun.Enabled == true)
				{
						// Validate_Time can rewrite a bare hour such as 9 into 9:00 in the box, so
						// the value saved later is always in hour:minute form.
						if(!Validate_Time(txtStartSun))
							return;
				}

				//The Below condition checks the Overall Monday Start time is validated or not
				if(txtStartMon.Enabled == true)
				{

						if(!Validate_Time(txtStartMon))
							return;
				}
				
				// The Below condition checks the Overall Tuesday Start time is validated or not
				if(txtStartTue.Enabled == true)
				{
						if(!Validate_Time(txtStartTue))
							return;
				}
				
				// The Below condition checks the Overall Wednesday Start time is validated or not
				if(txtStartWed.Enabled == true)
				{

						if(!Validate_Time(txtStartWed))
							return;

				}

				// The Below condition checks the Overall Thursday Start time is validated or not
				if(txtStartThu.Enabled == true)
				{
						if(!Validate_Time(txtStartThu))
							return;
				}
				

				// The Below condition checks the Overall Friday Start time is validated or not
				if(txtStartFri.Enabled == true)
				{
						if(!Validate_Time(txtStartFri))
							return;
				}
				

				// The Below condition checks the Overall Saturday Start time is validated or not
				if(txtStartSat.Enabled == true)
				{

						if(!Validate_Time(txtStartSat))
							return;

				}

				// The end time is checked only in user-window mode. In lannoria mode the box is
				// disabled and saved as empty.
				if(txtEndTime.Enabled == true)
				{
					//The  below checklet checks the validation for Overall End Time EditBox.
					if(!Validate_Time(txtEndTime))
					{
						txtEndTime.Focus();
						return;
					}

					// Both boxes have passed Validate_Time by now, so each split yields an hour
					// part and a minute part. Start 10:30 with end 10:15 has the same hour and 30
					// >= 15, so it is rejected. Start 22:00 with end 06:00 has different hours, so
					// it passes and counts as an overnight window.
					string[] strStartArr = txtStartTime.Text.Split(':');
					string[] strEndArr   = txtEndTime.Text.Split(':');

					// The below condition checks whether the Start and End Time are same.
					if ((Convert.ToInt32(strStartArr[0])  == (Convert.ToInt32(strEndArr[0])))
						&&
						(Convert.ToInt32(strStartArr[1]) >= (Convert.ToInt32(strEndArr[1])))
						)
					{
						MessageBox.Show("Invalid End Time Entry");
						txtEndTime.Focus();
						return;
					}
				}

				// Saving happens only after every check above has passed, so invalid input never
				// reaches the screen data through Next.
				UpdateProject();

				// call WAS UI After UI data lodad.. for Section One
				LannoriaForm form                = (LannoriaForm) MdiParent;
				form.Params.CurrentScreen     = Lannoria.UILogic.EnumScreens.ScheduleScreen;
				form.Params.Operation         = Lannoria.UILogic.EnumOperations.OPR_NEXT;
                // The screen is fetched again after saving so that the job name used as the node
                // id is the freshly written one.
                Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

                if (uiScrn == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                    return; 
                }

				string jobName =  uiScrn.ctrltxtJobName.UiData.stringData;
				form.Params.ParentNodeid      = string.Empty;
				form.Params.NodeID            = jobName;
				// Forward navigation. The UI logic reads OPR_NEXT together with the current screen
				// and node id.
				form.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
				
		}

		/// <summary>
		/// When the strategy changes, each checked day's type list is rebuilt. The
		/// differential-count box is enabled only for the differential strategy. Setting the
		/// selection in LoadSectionOneControlData also raises this event.
		/// </summary>
		private void cmbBackupStrategy_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			try
			{
				// Unchecked days are skipped inside Fill_ScheduleControls. Their lists are rebuilt
				// when they are checked.
				Fill_ScheduleControls(ckbSun,cmbSun);
				Fill_ScheduleControls(ckbMon,cmbMon);
				Fill_ScheduleControls(ckbTue,cmbTue);
				Fill_ScheduleControls(ckbWed,cmbWed);
				Fill_ScheduleControls(ckbThu,cmbThu);
				Fill_ScheduleControls(ckbFri,cmbFri);
				Fill_ScheduleControls(ckbSat,cmbSat);

				// The item text is compared with the enum name. A null selection throws here, and
				// the catch below reports it.
				String strBackupStrategy = cmbBackupStrategy.SelectedItem.ToString();

				if(Lannoria.UILogic.EnumCommData.BACKUP_STRATEGY_DIFFERENTIOAL.ToString().Equals(strBackupStrategy))
				{
					txtDifferentialBackupSets.Enabled = true;
				}
				else
				{
					txtDifferentialBackupSets.Enabled = false;
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Maximizes the form inside its MDI parent and hides the minimize and maximize boxes. The
		/// layout is suspended around the change.
		/// </summary>
		private void BackupScheduleForm_Load(object sender, System.EventArgs e)
		{
			SuspendLayout();
			try
			{
				LannoriaForm form = (LannoriaForm) MdiParent;
				// A form that is not an MDI child gives a null MdiParent. The cast above accepts
				// null, so this line still runs.
				WindowState      = System.Windows.Forms.FormWindowState.Maximized;
				MaximizeBox	     = false;
				MinimizeBox	     = false;
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}

			ResumeLayout();

		}

		#endregion

		#region Update Project Screen


		/// <summary>
		/// Checks only that the shared screen is present and reports the standard message when it
		/// is not. No control state is changed here.
		/// </summary>
		internal override void LoadControlState()
		{
			try 
			{
                Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

                if (uiScrn == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                    return; 
                }                
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}		
		}//End of method

		/// <summary>
		/// Fills the title, the job name and the three drop-down lists. Each block runs only when
		/// the screen data uses the format the block expects. Setting the strategy selection raises
		/// cmbBackupStrategy_SelectedIndexChanged, which rebuilds the day type lists.
		/// </summary>
		internal void LoadSectionOneControlData()
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

            if (uiScrn == null)
            {
                MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                return; 
            }

			// The title text comes from the screen data. formatTitle returns the label that is
			// then stored back in Title.
			Title.Text =  uiScrn.ctrltxtScreenTitle.UiData.stringData;
			Title = formatTitle(Title); 
			
			//############################
			//Load Section-1 Control Data
			//############################

			//For Job Name
			if(uiScrn.ctrltxtJobName.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_STRING)
			{
				txtCreateJob.Text= uiScrn.ctrltxtJobName.UiData.stringData.ToString();
			}
				        
			// For Server Type
			if(uiScrn.ctrlddlServerType.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
			{
                // The list is cleared first, so reloading the screen does not duplicate items.
                cmbType.Items.Clear();

                int listItemsCount = uiScrn.ctrlddlServerType.UiData.drpdwnLstData.Items.Count;
                for(int j=0;j<listItemsCount;j++)
                {
                    cmbType.Items.Add(uiScrn.ctrlddlServerType.UiData.drpdwnLstData.Items[j]);
                }


				// The saved selection index is applied only when there are items. An empty list
				// gets GlobalDefinition.DEFAULT_INDEX instead.
				if(cmbType.Items.Count > 0)
				{
					cmbType.SelectedIndex= uiScrn.ctrlddlServerType.UiData.drpdwnLstData.SelectedIndex;
				}
				else	
				{
					cmbType.SelectedIndex= GlobalDefinition.DEFAULT_INDEX;
				}
			}

			//For Backup Server
			if(uiScrn.ctrlddlServers.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
			{
                cmbServer.Items.Clear();

                int listItemsCount = uiScrn.ctrlddlServers.UiData.drpdwnLstData.Items.Count;
                for(int j=0;j<listItemsCount;j++)
                {
                    cmbServer.Items.Add(uiScrn.ctrlddlServers.UiData.drpdwnLstData.Items[j]);
                }


				if(cmbServer.Items.Count > 0)
				{
					cmbServer.SelectedIndex= uiScrn.ctrlddlServers.UiData.drpdwnLstData.SelectedIndex;
				}
				else	
				{
					cmbServer.SelectedIndex= GlobalDefinition.DEFAULT_INDEX;
				}
				
				//Added to Enable or disable next Buttons
				if( uiScrn.ctrlddlServers.UiData.drpdwnLstData.Items.Count == 0)
				{
					// With no backup servers in the data, both navigation buttons are disabled.
					// The user then cannot leave this screen through them.
					Next.Enabled = false;
					Back.Enabled = false;
				}
				else
				{
					Next.Enabled = true;
					Back.Enabled = true;
				}
			}

			// For BackupStrategy List
			if(uiScrn.ctrlddlBackupStrategy.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
			{
                // Loaded last in this section, so the strategy-change handler rebuilds the day
                // lists only after the other lists are in place.
                cmbBackupStrategy.Items.Clear();

                int listItemsCount = uiScrn.ctrlddlBackupStrategy.UiData.drpdwnLstData.Items.Count;
                for(int j=0;j<listItemsCount;j++)
                {
                    cmbBackupStrategy.Items.Add(uiScrn.ctrlddlBackupStrategy.UiData.drpdwnLstData.Items[j]);
                }


				if(cmbBackupStrategy.Items.Count > 0)
				{
					cmbBackupStrategy.SelectedIndex= uiScrn.ctrlddlBackupStrategy.UiData.drpdwnLstData.SelectedIndex;
				}
				else	
				{
					cmbBackupStrategy.SelectedIndex= GlobalDefinition.DEFAULT_INDEX;
				}
			}
		}

		/// <summary>
		/// Restores the time window mode, the start and end times, the window duration and the
		/// weekday rows. Section one must run first, because the day rows depend on the strategy
		/// already being selected.
		/// </summary>
		internal void LoadSectionTwoControlData()
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

            if (uiScrn == null)
            {
                MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                return; 
            }
            
            Lannoria.UILogic.Screens.Control.UIData.ComplexData.BackupScheduleInfo backupSchInfo = uiScrn.ctrlScheduleInfo.UiData.backupScheduleInfo;
            // A start time entered on an earlier visit comes back exactly as it was saved.
            txtStartTime.Text = backupSchInfo.desiredStartTime;

            // An empty or 00:00 end time means the lannoria computes the window. This matches what
            // UpdateProjectSectionTwoControls writes when the end box is disabled.
            if (backupSchInfo.desiredEndTime.Equals(string.Empty) ||  backupSchInfo.desiredEndTime.Equals("00:00"))
            {
                // Switches the screen into lannoria mode. This also sets the duration label to
                // 00:00, and the lines below may replace it with the stored value.
                ClikedOnLannoriaBkWindow();
                rdbtnLannoriaBackupwindow.Checked = true;
                txtEndTime.Enabled = false;
                txtEndTime.Text = "18:00";   
            }
            else
            {
                rdbtnUserWindow.Checked = true;
                txtEndTime.Enabled = true;
            }

            if(rdbtnLannoriaBackupwindow.Checked)
            {
                ClikedOnLannoriaBkWindow();
            }

            // This runs in both branches, so in lannoria mode the end box ends up showing the stored
            // empty or 00:00 value rather than the text set above.
            txtEndTime.Text = backupSchInfo.desiredEndTime;
            // A stored duration is shown as it is. An empty one shows as 00:00.
            if (!string.Empty.Equals(backupSchInfo.WindowDuration))
            {
                lblUserWindowDuration.Text = backupSchInfo.WindowDuration;
            }
            else
            {
                lblUserWindowDuration.Text = "00:00";
            }

			// DayOfWeek numbers Sunday 0 through Saturday 6, and that number is the DayTimes index
			// used inside LoadDayControls.
			LoadDayControls(DayOfWeek.Sunday,    ckbSun, txtStartSun, cmbSun); 
            LoadDayControls(DayOfWeek.Monday,    ckbMon, txtStartMon, cmbMon);
            LoadDayControls(DayOfWeek.Tuesday,   ckbTue, txtStartTue, cmbTue);
			LoadDayControls(DayOfWeek.Wednesday, ckbWed, txtStartWed, cmbWed);
            LoadDayControls(DayOfWeek.Thursday,  ckbThu, txtStartThu, cmbThu);
            LoadDayControls(DayOfWeek.Friday,    ckbFri, txtStartFri, cmbFri);
            LoadDayControls(DayOfWeek.Saturday,  ckbSat, txtStartSat, cmbSat);

			LannoriaForm form = (LannoriaForm)MdiParent;
            // CheckedChanged fires only when the value actually changes. These calls make the
            // enabled state match the checkboxes even for days whose box was already in the stored
            // state.
            Enable_ScheduleControls(ckbSun,cmbSun,txtStartSun);
            Enable_ScheduleControls(ckbMon,cmbMon,txtStartMon);
            Enable_ScheduleControls(ckbTue,cmbTue,txtStartTue);
            Enable_ScheduleControls(ckbWed,cmbWed,txtStartWed);
            Enable_ScheduleControls(ckbThu,cmbThu,txtStartThu);
            Enable_ScheduleControls(ckbFri,cmbFri,txtStartFri);
            Enable_ScheduleControls(ckbSat,cmbSat,txtStartSat);
		}

		/// <summary>
		/// Turns a day's type list and start box on or off together, following its checkbox.
		/// </summary>
		private void Enable_ScheduleControls(CheckBox checkBox , ComboBox comboBox, TextBox textBox)
		{
			textBox.Enabled  = checkBox.Checked;
			comboBox.Enabled = checkBox.Checked;
		}

		/// <summary>
		/// Loads the retention counts and the media usage list, and copies any error text from the
		/// screen data.
		/// </summary>
		internal void LoadSectionThreeControlData()
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

            if (uiScrn == null)
            {
                MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                return; 
            }

			// The count is shown as a plain integer string. A stored 0 shows as 0 and would fail
			// validate_Range on Next.
			txtBackupSets.Text = uiScrn.ctrltxtBackupSetsCount.UiData.intData.ToString();

			// The differential count is shown in both branches. Only the enabled state depends on
			// whether the saved strategy is differential.
			if(uiScrn.ctrlddlBackupStrategy.UiData.drpdwnLstData.SelectedItem ==
				Lannoria.UILogic.EnumCommData.BACKUP_STRATEGY_DIFFERENTIOAL.ToString())
			{
				txtDifferentialBackupSets.Enabled = true;
				txtDifferentialBackupSets.Text = uiScrn.ctrltxtDifferentialBackupSetsCount.UiData.intData.ToString();;
			}
			else
			{
				txtDifferentialBackupSets.Enabled = false;
				txtDifferentialBackupSets.Text = uiScrn.ctrltxtDifferentialBackupSetsCount.UiData.intData.ToString();;
			}

			txtTimeFrame.Text  = uiScrn.ctrltxtTimeFrameCount.UiData.intData.ToString();

            // For MediaUsage List
            cmbBackupCartridgeSets.Items.Clear();

            // The media usage items are copied as strings into a list that was cleared first.
            foreach (string stringFromCollection in uiScrn.ctrltxtMediaUsage.UiData.drpdwnLstData.Items)
            {
                cmbBackupCartridgeSets.Items.Add(stringFromCollection);
            }
            // The saved index is applied without checking the item count, so an empty list keeps
            // whatever the index setter allows.
            cmbBackupCartridgeSets.SelectedIndex= uiScrn.ctrltxtMediaUsage.UiData.drpdwnLstData.SelectedIndex;

			// Any error text from the screen data is kept in strErrorMessage. An empty value
			// clears what was kept before.
			if(uiScrn.ctrlstrErrorMessage.UiData.stringData != string.Empty)
			{
				strErrorMessage = uiScrn.ctrlstrErrorMessage.UiData.stringData;
			}
			else
			{
				strErrorMessage = string.Empty;
			}
		}

		/// <summary>
		/// Loads the three sections in order. An exception in one stops the later ones and is shown
		/// as a single message.
		/// </summary>
		internal override void LoadControlData()
		{
            try
            {
			    //Load Section-1 Control Data
			    LoadSectionOneControlData();
                
			    //Load Section-2 Control Data
			    LoadSectionTwoControlData();

                //Load Section-3 Control Data
			    LoadSectionThreeControlData();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}//End of method

		/// <summary>
		/// Restores one weekday row from the DayTimes entry indexed by the day's number. It returns
		/// quietly when the screen is missing or is another screen type, because the "as" cast
		/// gives null.
		/// </summary>
		internal void LoadDayControls(DayOfWeek dayOfWeek, CheckBox checkBox, TextBox textBox, ComboBox comboBox)
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = Helper.uiScreen as Lannoria.UILogic.Screens.ScheduleScreen;

            if (uiScrn == null)
            {
                return; 
            }

		    Lannoria.UILogic.Screens.Control.UIData.ComplexData.BackupScheduleInfo info =  uiScrn.ctrlScheduleInfo.UiData.backupScheduleInfo;
            // Setting Checked may raise the day's CheckedChanged handler. That handler enables the
            // row and fills the type list before the selection below is set.
            checkBox.Checked = info.DayTimes[(uint)dayOfWeek].Checked;
			textBox.Text = info.DayTimes[(uint)dayOfWeek].StartTime;
            
            if (info.DayTimes[(uint)dayOfWeek].Checked)
            {
                // The list order is full then partial. Type 0 selects the full entry, and any
                // other stored type selects index 1.
                comboBox.SelectedIndex = (0 == info.DayTimes[(uint)dayOfWeek].Type) ? 0 : 1;
            }
		}

		/// <summary>
		/// Writes the job name and the three list selections back to the screen data. Each list
		/// stores both its index and its item text.
		/// </summary>
		internal void UpdateProjectSectionOneControls()
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

            if (uiScrn == null)
            {
                MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                return; 
            }

			// For Job name
			if(uiScrn.ctrltxtJobName.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_STRING)
			{
				uiScrn.ctrltxtJobName.UiData.stringData = txtCreateJob.Text;
			}

			// For Backup Server
			if(uiScrn.ctrlddlServers.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
			{
				// The index is stored even when it is -1. The text below is then stored as empty,
				// so the index and the text stay consistent.
				uiScrn.ctrlddlServers.UiData.drpdwnLstData.SelectedIndex= cmbServer.SelectedIndex;
				// this if is very important to support secnarios in which user changes the selection
				// but goes ahead with options before that..
				if(cmbServer.SelectedItem != null)
				{
					uiScrn.ctrlddlServers.UiData.drpdwnLstData.SelectedItem = cmbServer.SelectedItem.ToString();
				}
				else
				{
					uiScrn.ctrlddlServers.UiData.drpdwnLstData.SelectedItem = string.Empty;
				}
			}	

			// For Server Type
			if(uiScrn.ctrlddlServerType.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
			{	
				uiScrn.ctrlddlServerType.UiData.drpdwnLstData.SelectedIndex= cmbType.SelectedIndex;
				// this if is very important to support secnarios in which user changes the selection
				// but goes ahead with options before that..
				if(cmbType.SelectedItem != null)
				{
					uiScrn.ctrlddlServerType.UiData.drpdwnLstData.SelectedItem = cmbType.SelectedItem.ToString();
				}
				else
				{
					uiScrn.ctrlddlServerType.UiData.drpdwnLstData.SelectedItem = string.Empty;
				}
			}
			
			// For BackupStrategy List
			if(uiScrn.ctrlddlBackupStrategy.UiData.format == Lannoria.UILogic.EnumDataFormat.DF_DROPDOWNLIST)
			{	
				uiScrn.ctrlddlBackupStrategy.UiData.drpdwnLstData.SelectedIndex= cmbBackupStrategy.SelectedIndex;
				// this if is very important to support secnarios in which user changes the selection
				// but goes ahead with options before that..
				if(cmbBackupStrategy.SelectedItem != null)
				{
					uiScrn.ctrlddlBackupStrategy.UiData.drpdwnLstData.SelectedItem = cmbBackupStrategy.SelectedItem.ToString();
				}
				else
				{
					uiScrn.ctrlddlBackupStrategy.UiData.drpdwnLstData.SelectedItem = string.Empty;
				}
			}
		}

		/// <summary>
		/// Writes the start time, the end time and all seven weekday rows back to the shared
		/// schedule info.
		/// </summary>
		internal void UpdateProjectSectionTwoControls()
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

            if (uiScrn == null)
            {
                MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                return; 
            }
			
			Lannoria.UILogic.Screens.Control.UIData.ComplexData.BackupScheduleInfo info = uiScrn.ctrlScheduleInfo.UiData.backupScheduleInfo;
			info.desiredStartTime = txtStartTime.Text;
			// The start text is saved as typed. On Next it has already passed Validate_Time, but
			// on Back it has not.
			if (txtEndTime.Enabled == true)
			{
				info.desiredEndTime   = txtEndTime.Text;
			}
			else
			{
				// A disabled end box is saved as empty, and LoadSectionTwoControlData reads that
				// back as the lannoria-calculated window.
				info.desiredEndTime = string.Empty;
			}
			
			// Unchecked days are written too, keeping their start text and selected index.
			UpdateDayControls(DayOfWeek.Sunday,    ckbSun, txtStartSun, cmbSun);
			UpdateDayControls(DayOfWeek.Monday,    ckbMon, txtStartMon, cmbMon);
			UpdateDayControls(DayOfWeek.Tuesday,   ckbTue, txtStartTue, cmbTue);
			UpdateDayControls(DayOfWeek.Wednesday, ckbWed, txtStartWed, cmbWed);
			UpdateDayControls(DayOfWeek.Thursday,  ckbThu, txtStartThu, cmbThu);
			UpdateDayControls(DayOfWeek.Friday,    ckbFri, txtStartFri, cmbFri);
			UpdateDayControls(DayOfWeek.Saturday,  ckbSat, txtStartSat, cmbSat);
		}

		/// <summary>
		/// Mirror of LoadDayControls. It stores the row state at the same DayTimes index and
		/// returns quietly without a schedule screen.
		/// </summary>
		internal void UpdateDayControls(DayOfWeek dayOfWeek, CheckBox checkBox, TextBox textBox, ComboBox comboBox)
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = Helper.uiScreen as Lannoria.UILogic.Screens.ScheduleScreen;

            if (uiScrn == null)
            {
                return; 
            }

			Lannoria.UILogic.Screens.Control.UIData.ComplexData.BackupScheduleInfo info = uiScrn.ctrlScheduleInfo.UiData.backupScheduleInfo;
			info.DayTimes[(uint)dayOfWeek].Checked   = checkBox.Checked;
			info.DayTimes[(uint)dayOfWeek].StartTime = textBox.Text;
			// The list index becomes the type: 0 for full and 1 for partial, matching how
			// LoadDayControls reads it back.
			info.DayTimes[(uint)dayOfWeek].Type      = comboBox.SelectedIndex;
		}

		/// <summary>
		/// Writes the set counts, the time frame and the media usage index. Convert.ToInt32 throws
		/// on empty or non-numeric text, which stops the save.
		/// </summary>
		internal void UpdateProjectSectionThreeControls()
		{
            Lannoria.UILogic.Screens.ScheduleScreen uiScrn = (Lannoria.UILogic.Screens.ScheduleScreen) Helper.uiScreen;

            if (uiScrn == null)
            {
                MessageBox.Show(GlobalDefinition.ERR_MESSAGE18);
                return; 
            }

			// Next_Click range-checks the set counts before reaching here. From Back_Click they
			// are converted as typed, and a conversion failure is caught and shown by
			// the calling handler.
			uiScrn.ctrltxtBackupSetsCount.UiData.intData      = Convert.ToInt32(txtBackupSets.Text);
			// While the strategy is not differential, the stored differential count is forced to 0
			// whatever the disabled box shows.
			if(txtDifferentialBackupSets.Enabled == true)
			{
				uiScrn.ctrltxtDifferentialBackupSetsCount.UiData.intData  = Convert.ToInt32(txtDifferentialBackupSets.Text);
			}
			else
			{
				uiScrn.ctrltxtDifferentialBackupSetsCount.UiData.intData  = 0;	
			}
			uiScrn.ctrltxtTimeFrameCount.UiData.intData           = Convert.ToInt32(txtTimeFrame.Text);
			uiScrn.ctrltxtMediaUsage.UiData.drpdwnLstData.SelectedIndex= cmbBackupCartridgeSets.SelectedIndex;

		}

		/// <summary>
		/// The three sections are saved in order, so a failure in one skips the later ones. The
		/// exception goes to the calling handler, which shows it and does not navigate.
		/// </summary>
		private void UpdateProject()
		{
			//Update Section-1 controls
			UpdateProjectSectionOneControls();
                
			//Update Section-2 Controls
			UpdateProjectSectionTwoControls();				
		
			//Update Section-3 Controls
			UpdateProjectSectionThreeControls();
		}//End of mtehod

		#endregion

		#region Common Methods

		/// <summary>
		/// Rebuilds a checked day's type list to match the strategy. The full strategy offers only
		/// the full type, and any other strategy offers full and then partial. The first entry is
		/// then selected.
		/// </summary>
		private void Fill_ScheduleControls(CheckBox checkBox , ComboBox comboBox)
		{
			// Unchecked days keep their old items. The list is rebuilt when the box is checked
			// again.
			if(checkBox.Checked != true)
			{
				return; 
			}
			
			String strBackupStrategy = cmbBackupStrategy.SelectedItem.ToString();

			comboBox.Items.Clear();
            
			// The strategy is matched by item text. The order of additions below defines what
			// index 0 and index 1 mean for the stored type.
			if(Lannoria.UILogic.EnumCommData.BACKUP_STRATEGY_FULL.ToString().Equals(strBackupStrategy))
			{
				comboBox.Items.Add(Lannoria.UILogic.EnumCommData.BACKUP_TYPE_FULL);
			}
			else	
			{
				comboBox.Items.Add(Lannoria.UILogic.EnumCommData.BACKUP_TYPE_FULL);		
				comboBox.Items.Add(Lannoria.UILogic.EnumCommData.BACKUP_PARTIAL);
			}

			if(comboBox.Items.Count > 0)
			{
				comboBox.SelectedIndex= 0;
			}
			else	
			{
				comboBox.SelectedIndex= GlobalDefinition.DEFAULT_INDEX;

			}
		}

		/// <summary>
		/// Each weekday handler enables its row first and then fills its list. Both steps follow
		/// the new checkbox state.
		/// </summary>
		private void ckbSun_CheckedChanged(object sender, System.EventArgs e)
		{
			Enable_ScheduleControls(ckbSun,cmbSun,txtStartSun);
			Fill_ScheduleControls(ckbSun,cmbSun);			
		}

		private void ckbMon_CheckedChanged(object sender, System.EventArgs e)
		{
			Enable_ScheduleControls(ckbMon,cmbMon,txtStartMon);
			Fill_ScheduleControls(ckbMon,cmbMon);
		}

		private void ckbTue_CheckedChanged(object sender, System.EventArgs e)
		{
			Enable_ScheduleControls(ckbTue,cmbTue,txtStartTue);
			Fill_ScheduleControls(ckbTue,cmbTue);
		}

		private void ckbWed_CheckedChanged(object sender, System.EventArgs e)
		{
			Enable_ScheduleControls(ckbWed,cmbWed,txtStartWed);
			Fill_ScheduleControls(ckbWed,cmbWed);
		}

		private void ckbThu_CheckedChanged(object sender, System.EventArgs e)
		{
			Enable_ScheduleControls(ckbThu,cmbThu,txtStartThu);
			Fill_ScheduleControls(ckbThu,cmbThu);
		}

		private void ckbFri_CheckedChanged(object sender, System.EventArgs e)
		{
			Enable_ScheduleControls(ckbFri,cmbFri,txtStartFri);
			Fill_ScheduleControls(ckbFri,cmbFri);
		}

		private void ckbSat_CheckedChanged(object sender, System.EventArgs e)
		{
			Enable_ScheduleControls(ckbSat,cmbSat,txtStartSat);
			Fill_ScheduleControls(ckbSat,cmbSat);
		}

		
		/// <summary>
		/// Moves focus to the overall start or end box according to the flag constant. Any other
		/// value does nothing.
		/// </summary>
		private void setFocus(string strTimeFlag)
		{
			//Checks for the Parameter Flag and setting the Focus according to 
			//it.
			
			//indicates the Start Time Flag is set
			if(strTimeFlag == START_FLAG)
			{
				//Setting the Focus on to the Start Time Control
				txtStartTime.Focus();
			}
			//Indicates the End Time Flag is set
			else if(strTimeFlag == END_FLAG)
			{
				//Setting the Focus on to End Time Control
				txtEndTime.Focus();
			}
			return;
		}



		/// <summary>
		/// Accepts hour:minute text and returns false after showing a message and focusing the box.
		/// It can rewrite the box: a bare hour from 0 to 23 gets :00 appended first.
		/// </summary>
		private bool Validate_Time(TextBox txtTime)
		{
			//A bare hour such as 14 is accepted and becomes 14:00
			try
			{
				// Text such as 7:30 throws FormatException here, which is ignored, so it goes on
				// to the split below unchanged. An empty box also throws and then fails the empty
				// check.
				if(Convert.ToInt32(txtTime.Text) >= 0 && Convert.ToInt32(txtTime.Text) < 24)
				{
					txtTime.Text = txtTime.Text + ":00" ;
				}
			}
			catch(FormatException)
			{
			}

			// The split result decides the form. 14:00 gives two parts, while 1:2:3 gives three
			// and is rejected.
			string txtstrtime = txtTime.Text;
			string[] strarr =  txtstrtime.Split(':');


			if((txtstrtime == string.Empty) || (strarr.Length > 2))
			{
				MessageBox.Show("Invalid Time Entry");
				txtTime.Focus();
				return false;
			}
			// Validation for the Hour Entry
			if(strarr.Length < 2)
			{
				// A single part means there was no colon. For example, 25 is not rewritten above
				// because it is not below 24, so it ends here as an invalid entry.
				MessageBox.Show("Invalid Time Entry");
				txtTime.Focus();
				return false;
			}
			
			if(strarr[0] != null)
			{
				try{
					// Non-numeric hour text such as ab:10 throws FormatException and is reported
					// as an invalid hour.
					if (Convert.ToInt32(strarr[0]) < 0 || Convert.ToInt32(strarr[0]) > 24)
					{
						MessageBox.Show("Invalid Hour Entry");
						txtTime.Focus();
						return false;
					}
				}
				catch(FormatException)
				{
					MessageBox.Show("Invalid Hour Entry");
					txtTime.Focus();
					return false;
						
				}
			}
			// Validation for the minute Entry
			if(strarr[1] != null)
			{
				try
				{
					// Minutes must be from 0 to 59. Text such as 10: leaves an empty minute part,
					// which throws and is reported as an invalid minute.
					if ((Convert.ToInt32(strarr[1]) < 0) || (Convert.ToInt32(strarr[1]) > 59))
					{
						MessageBox.Show("Invalid Minute Entry");
						txtTime.Focus();
						return false;
					}
				}
				catch(FormatException)
				{
					MessageBox.Show("Invalid Minute Entry");
					txtTime.Focus();
					return false;
						
				}
			}
			return true;
			
		}

		/// <summary>
		/// Runs before KeyPress for the same key. It resets the shared flag and then marks any key
		/// other than a top-row digit, a keypad digit or Backspace. The next KeyPress handler reads
		/// the flag.
		/// </summary>
		private void Down_KeyEvents(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			nonNumberEntered = false;
				
			// Only the key code is tested, so the flag follows the physical key and not the typed
			// character.
			if((e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) && 
				(e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9))
			{
				if(e.KeyCode != Keys.Back)
				{
					nonNumberEntered = true;
				}
			}
		}

		/// <summary>
		/// Used by the backup-sets box. It drops the character when the preceding KeyDown flagged a
		/// non-digit key.
		/// </summary>
		private void Press_Keyevents(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
						
			if(nonNumberEntered )
			{
				e.Handled = true;

			}
		}

		private void Press_TimeEvents(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Time entry from the keyboard allows only numbers and the : symbol

			if(e.KeyChar.ToString() == ":")
			{
				// The colon key sets the flag in Down_KeyEvents, so it must be let through here
				// before the flag is checked.
				e.Handled = false;
				return;
			}
			if(nonNumberEntered )
			{
				e.Handled = true;

			}
		}

		private void txtEndTime_Leave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Shows the length of the window from start to end as hours:minutes, wrapping past
		/// midnight. It does nothing if either time fails Validate_Time, or if the end box is
		/// disabled in lannoria mode.
		/// </summary>
		private void Calculate_WindowDur(TextBox txtStart, TextBox txtEnd, Label lblWindowDur)
		{

			//The below condition checks whether the start time is valid or not.
			bool isOk = Validate_Time(txtStart);

			if(isOk == false)
			{
				return;
			}
			else
			{
				// The end time is validated only when the user sets the window. With the box
				// disabled, the method returns and leaves the label as it is.
				if(txtEnd.Enabled)
				{
					// The below condition checks whether the End time is valid or not.
					isOk = Validate_Time(txtEnd);	
				}
				else 
					return;

				if (isOk == false)
				{
					return;
				}
			}

			// Both differences start at 0, so equal hours give 0 through the unmatched case below.
			int hrDif     = 0;
			int minDif    = 0;

			string[] strStartArr = txtStart.Text.ToString().Split(':');
			string[] strEndArr   = txtEnd.Text.ToString().Split(':');

			// A negative hour difference wraps by a day. Start 22:30 and end 01:15 give 1 - 22 =
			// -21, which becomes 3 hours.
			int temp   = Convert.ToInt32(strEndArr[0]) - Convert.ToInt32(strStartArr[0]);
			if (temp < 0)
			{
				hrDif = temp + 24;
			}
			else if(temp > 0)
			{
				hrDif = temp;
			}

			// A negative minute difference borrows an hour. In the same example, 15 - 30 = -15
			// becomes 45 minutes, and the hours become (3 + 23) % 24 = 2. The modulo turns 0 hours
			// into 23 when borrowing across an exact day.
			temp  = Convert.ToInt32(strEndArr[1]) - Convert.ToInt32(strStartArr[1]);
			if (temp < 0)
			{
				minDif = temp + 60;
				hrDif = (hrDif + 23) % 24;
			}
			else
			{
				minDif = temp;
			}

			// The parts are joined without padding, giving 2:45 for the example above.
			lblWindowDur.Text = hrDif + ":" + minDif;
		}
		//----------------------------------------------------------------------
        private void txtStartTime_Leave(object sender, System.EventArgs e)
        {
            // The duration is computed first. Its Validate_Time call may rewrite a bare hour, and
            // the rewritten text is then copied to every day.
            Calculate_WindowDur(txtStartTime,txtEndTime,lblUserWindowDuration);
            Update_TimeValue();
        }


		/// <summary>
		/// Copies the overall start time into all seven day start boxes. Any per-day times typed
		/// earlier are overwritten.
		/// </summary>
		private void Update_TimeValue()
		{
			txtStartSun.Text = txtStartTime.Text;
			txtStartMon.Text = txtStartTime.Text;
			txtStartTue.Text = txtStartTime.Text;
			txtStartWed.Text = txtStartTime.Text;
			txtStartThu.Text = txtStartTime.Text;
			txtStartFri.Text = txtStartTime.Text;
			txtStartSat.Text = txtStartTime.Text;
		}

		/// <summary>
		/// Checks the count as soon as the box loses focus. A non-numeric entry throws inside
		/// validate_Range and is shown here as an error message.
		/// </summary>
		private void txtBackupSets_Leave(object sender, System.EventArgs e)
		{
			try
			{
				validate_Range(txtBackupSets,BACKUP_NUM);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Accepts whole numbers from 1 to 30 inclusive. The empty check comes first, so a blank
		/// box is rejected without a conversion, while non-numeric text throws to the caller.
		/// </summary>
		private bool validate_Range(TextBox txtControl,string ContrlName)
		{
			//A blank entry is invalid as well
			if (txtControl.Text.ToString() == string.Empty ||
				Convert.ToInt32(txtControl.Text) < 1 ||
				Convert.ToInt32(txtControl.Text) > 30 )
			{
				// The message and the focus target come from the name passed in, not from the box
				// itself.
				if (ContrlName == BACKUP_NUM)
				{
					MessageBox.Show("Invalid backupsets entry");
					txtBackupSets.Focus();
					return false;
				}
				else if(ContrlName == DIFFERENTIAL_BACKUPS_KEPT)
				{
					MessageBox.Show("Invalid value for Number of differential backups kept");
					txtDifferentialBackupSets.Focus();
					return false;
				}
			}
			return true;
		}

		private void txtCreateJob_Leave(object sender, System.EventArgs e)
		{
			validate_CreateJob();
		}

		/// <summary>
		/// Warns about an empty job name and focuses the box. It returns nothing, so callers must
		/// test the text themselves, as Next_Click does.
		/// </summary>
		private void validate_CreateJob()
		{
			if(txtCreateJob.Text == "")
			{
				MessageBox.Show("Job name should be entered");
				txtCreateJob.Focus();
				return;
			}
		}

		private void rdbtnLannoriaBackupwindow_Click(object sender, System.EventArgs e)
		{
			ClikedOnLannoriaBkWindow();
		}

		/// <summary>
		/// Puts the form in lannoria-calculated mode. The radio buttons are set by hand, the end
		/// box is disabled, and the end and duration show 00:00. UpdateProjectSectionTwoControls
		/// then saves the end time as empty.
		/// </summary>
		private void ClikedOnLannoriaBkWindow()
		{
			rdbtnLannoriaBackupwindow.Checked = true;
			rdbtnUserWindow.Checked        = false;

			txtEndTime.Enabled = false;
			// Any user-entered end time is discarded here. Switching back to the user window
			// starts from 00:00.
			txtEndTime.Text  = "00:00";
			lblUserWindowDuration.Text = "00:00";
		}

		/// <summary>
		/// Enables the end box for a user-set window. The duration label is updated only on the
		/// next start-time Leave.
		/// </summary>
		private void rdbtnUserWindow_Click(object sender, System.EventArgs e)
		{
			rdbtnLannoriaBackupwindow.Checked = false;
			rdbtnUserWindow.Checked        = true;
			txtEndTime.Enabled = true;
		}

		/// <summary>
		/// Opens the schedule help topic from the application's help file. This handler is attached
		/// to both the form and the data panel.
		/// </summary>
		private void BackupScheduleForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE,HelpNavigator.Topic, @"Create_Backup_Schedule.htm");
		}

		#endregion
	}
}
