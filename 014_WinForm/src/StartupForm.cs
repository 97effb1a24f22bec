/*
 * Shows a welcome screen inside an MDI parent and hands the user on to sizing. On load it fills
 * the intro text and sets the checkbox from a value read through Helper. Each later toggle writes
 * the inverse back: checked stores "False" and unchecked stores "True". The start button fills the
 * parent's Params and then calls its CallUILogic. The tutorial link opens a configured file
 * through Process.Start and shows a message if that fails.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.Common.Configuration;
using System.Diagnostics;

namespace WinForm
{
	/// <summary>
	/// Summary description for StartupForm.
	/// </summary>
	public class StartupForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Label lblInfo1;
		private System.Windows.Forms.Label lblDefinition;
		private System.Windows.Forms.Label lblConfigure;
		private System.Windows.Forms.Label lblSolution;
		private System.Windows.Forms.PictureBox pbArrow2;
		private System.Windows.Forms.PictureBox pbArrow1;
		private System.Windows.Forms.Label lblDefinitionDescription;
		private System.Windows.Forms.Label lblConfigureDescription;
		private System.Windows.Forms.Label lblSolutionDescription;
		private System.Windows.Forms.LinkLabel linkTutorial;
		private System.Windows.Forms.Button Sizing;
		private System.Windows.Forms.CheckBox ckbLaunch;
		private System.Windows.Forms.PictureBox pbArrow3;
		private System.Windows.Forms.Label lblCalculate;
		private System.Windows.Forms.Label lblCalculationDescription;
		private System.Windows.Forms.Label lblCopyRight;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public StartupForm() : base()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartupForm));
			this.lblInfo1 = new System.Windows.Forms.Label();
			this.lblDefinition = new System.Windows.Forms.Label();
			this.lblConfigure = new System.Windows.Forms.Label();
			this.lblSolution = new System.Windows.Forms.Label();
			this.pbArrow2 = new System.Windows.Forms.PictureBox();
			this.pbArrow1 = new System.Windows.Forms.PictureBox();
			this.lblDefinitionDescription = new System.Windows.Forms.Label();
			this.lblConfigureDescription = new System.Windows.Forms.Label();
			this.lblSolutionDescription = new System.Windows.Forms.Label();
			this.linkTutorial = new System.Windows.Forms.LinkLabel();
			this.Sizing = new System.Windows.Forms.Button();
			this.ckbLaunch = new System.Windows.Forms.CheckBox();
			this.pbArrow3 = new System.Windows.Forms.PictureBox();
			this.lblCalculate = new System.Windows.Forms.Label();
			this.lblCalculationDescription = new System.Windows.Forms.Label();
			this.lblCopyRight = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lblInfo1
			// 
			this.lblInfo1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo1.Location = new System.Drawing.Point(4, 128);
			this.lblInfo1.Name = "lblInfo1";
			this.lblInfo1.Size = new System.Drawing.Size(576, 64);
			this.lblInfo1.TabIndex = 0;
			this.lblInfo1.Text = "Title";
			this.lblInfo1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDefinition
			// 
			this.lblDefinition.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDefinition.BackColor = System.Drawing.Color.DarkOrange;
			this.lblDefinition.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblDefinition.ForeColor = System.Drawing.Color.White;
			this.lblDefinition.Location = new System.Drawing.Point(4, 224);
			this.lblDefinition.Name = "lblDefinition";
			this.lblDefinition.Size = new System.Drawing.Size(224, 23);
			this.lblDefinition.TabIndex = 1;
			this.lblDefinition.Text = "1) System definition";
			this.lblDefinition.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblConfigure
			// 
			this.lblConfigure.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblConfigure.BackColor = System.Drawing.Color.DarkOrange;
			this.lblConfigure.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblConfigure.ForeColor = System.Drawing.Color.White;
			this.lblConfigure.Location = new System.Drawing.Point(4, 280);
			this.lblConfigure.Name = "lblConfigure";
			this.lblConfigure.Size = new System.Drawing.Size(224, 23);
			this.lblConfigure.TabIndex = 2;
			this.lblConfigure.Text = "2) Configure backup schedule";
			this.lblConfigure.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSolution
			// 
			this.lblSolution.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSolution.BackColor = System.Drawing.Color.DarkOrange;
			this.lblSolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblSolution.ForeColor = System.Drawing.Color.White;
			this.lblSolution.Location = new System.Drawing.Point(4, 336);
			this.lblSolution.Name = "lblSolution";
			this.lblSolution.Size = new System.Drawing.Size(224, 23);
			this.lblSolution.TabIndex = 3;
			this.lblSolution.Text = "3) Set solution parameters";
			this.lblSolution.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbArrow2
			// 
			this.pbArrow2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pbArrow2.Image = ((System.Drawing.Image)(resources.GetObject("pbArrow2.Image")));
			this.pbArrow2.Location = new System.Drawing.Point(100, 304);
			this.pbArrow2.Name = "pbArrow2";
			this.pbArrow2.Size = new System.Drawing.Size(32, 32);
			this.pbArrow2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbArrow2.TabIndex = 4;
			this.pbArrow2.TabStop = false;
			// 
			// pbArrow1
			// 
			this.pbArrow1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pbArrow1.Image = ((System.Drawing.Image)(resources.GetObject("pbArrow1.Image")));
			this.pbArrow1.Location = new System.Drawing.Point(100, 248);
			this.pbArrow1.Name = "pbArrow1";
			this.pbArrow1.Size = new System.Drawing.Size(32, 32);
			this.pbArrow1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbArrow1.TabIndex = 5;
			this.pbArrow1.TabStop = false;
			// 
			// lblDefinitionDescription
			// 
			this.lblDefinitionDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblDefinitionDescription.Location = new System.Drawing.Point(244, 216);
			this.lblDefinitionDescription.Name = "lblDefinitionDescription";
			this.lblDefinitionDescription.Size = new System.Drawing.Size(224, 40);
			this.lblDefinitionDescription.TabIndex = 6;
			this.lblDefinitionDescription.Text = "Choose between an interview or advanced mode to define your system";
			this.lblDefinitionDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblConfigureDescription
			// 
			this.lblConfigureDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblConfigureDescription.Location = new System.Drawing.Point(244, 272);
			this.lblConfigureDescription.Name = "lblConfigureDescription";
			this.lblConfigureDescription.Size = new System.Drawing.Size(224, 40);
			this.lblConfigureDescription.TabIndex = 7;
			this.lblConfigureDescription.Text = "Define backup jobs and apply them to your internal and external hard disk volumes" +
				"";
			this.lblConfigureDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSolutionDescription
			// 
			this.lblSolutionDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSolutionDescription.Location = new System.Drawing.Point(244, 336);
			this.lblSolutionDescription.Name = "lblSolutionDescription";
			this.lblSolutionDescription.Size = new System.Drawing.Size(224, 24);
			this.lblSolutionDescription.TabIndex = 8;
			this.lblSolutionDescription.Text = "Customize the solution to your specific requirements";
			this.lblSolutionDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// linkTutorial
			// 
			this.linkTutorial.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.linkTutorial.Location = new System.Drawing.Point(524, 216);
			this.linkTutorial.Name = "linkTutorial";
			this.linkTutorial.Size = new System.Drawing.Size(44, 16);
			this.linkTutorial.TabIndex = 9;
			this.linkTutorial.TabStop = true;
			this.linkTutorial.Text = "Tutorial";
			this.linkTutorial.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.linkTutorial.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkTutorial_LinkClicked);
			// 
			// Sizing
			// 
			this.Sizing.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Sizing.BackColor = System.Drawing.SystemColors.Control;
			this.Sizing.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Sizing.Location = new System.Drawing.Point(480, 416);
			this.Sizing.Name = "Sizing";
			this.Sizing.Size = new System.Drawing.Size(88, 24);
			this.Sizing.TabIndex = 11;
			this.Sizing.Text = "Start Sizing >>";
			this.Sizing.Click += new System.EventHandler(this.Sizing_Click);
			// 
			// ckbLaunch
			// 
			this.ckbLaunch.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.ckbLaunch.Location = new System.Drawing.Point(244, 448);
			this.ckbLaunch.Name = "ckbLaunch";
			this.ckbLaunch.Size = new System.Drawing.Size(296, 24);
			this.ckbLaunch.TabIndex = 12;
			this.ckbLaunch.Text = "Check box if you do not want to see this window again";
			this.ckbLaunch.CheckedChanged += new System.EventHandler(this.ckbLaunch_CheckedChanged);
			// 
			// pbArrow3
			// 
			this.pbArrow3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.pbArrow3.Image = ((System.Drawing.Image)(resources.GetObject("pbArrow3.Image")));
			this.pbArrow3.Location = new System.Drawing.Point(100, 360);
			this.pbArrow3.Name = "pbArrow3";
			this.pbArrow3.Size = new System.Drawing.Size(32, 32);
			this.pbArrow3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pbArrow3.TabIndex = 14;
			this.pbArrow3.TabStop = false;
			// 
			// lblCalculate
			// 
			this.lblCalculate.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCalculate.BackColor = System.Drawing.Color.DarkOrange;
			this.lblCalculate.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCalculate.ForeColor = System.Drawing.Color.White;
			this.lblCalculate.Location = new System.Drawing.Point(4, 392);
			this.lblCalculate.Name = "lblCalculate";
			this.lblCalculate.Size = new System.Drawing.Size(224, 23);
			this.lblCalculate.TabIndex = 13;
			this.lblCalculate.Text = "4) Calculate solution";
			this.lblCalculate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCalculationDescription
			// 
			this.lblCalculationDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCalculationDescription.Location = new System.Drawing.Point(244, 392);
			this.lblCalculationDescription.Name = "lblCalculationDescription";
			this.lblCalculationDescription.Size = new System.Drawing.Size(224, 24);
			this.lblCalculationDescription.TabIndex = 15;
			this.lblCalculationDescription.Text = "Review your solution";
			this.lblCalculationDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCopyRight
			// 
			this.lblCopyRight.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblCopyRight.Location = new System.Drawing.Point(4, 448);
			this.lblCopyRight.Name = "lblCopyRight";
			this.lblCopyRight.Size = new System.Drawing.Size(224, 24);
			this.lblCopyRight.TabIndex = 16;
			this.lblCopyRight.Text = "Copyright 2004 Contoso Company";
			this.lblCopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 45);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(104, 56);
			this.pictureBox1.TabIndex = 20;
			this.pictureBox1.TabStop = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.White;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(112, 48);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(476, 51);
			this.pictureBox2.TabIndex = 21;
			this.pictureBox2.TabStop = false;
			// 
			// StartupForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblCopyRight);
			this.Controls.Add(this.lblCalculationDescription);
			this.Controls.Add(this.pbArrow3);
			this.Controls.Add(this.lblCalculate);
			this.Controls.Add(this.ckbLaunch);
			this.Controls.Add(this.Sizing);
			this.Controls.Add(this.linkTutorial);
			this.Controls.Add(this.lblSolutionDescription);
			this.Controls.Add(this.lblConfigureDescription);
			this.Controls.Add(this.lblDefinitionDescription);
			this.Controls.Add(this.pbArrow1);
			this.Controls.Add(this.pbArrow2);
			this.Controls.Add(this.lblSolution);
			this.Controls.Add(this.lblConfigure);
			this.Controls.Add(this.lblDefinition);
			this.Controls.Add(this.lblInfo1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StartupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.StartupForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
		# region Event handlers
		/// <summary>
		/// The form must be an MDI child of a LannoriaForm. If it is not, the cast or the Params
		/// access throws.
		/// </summary>
		private void Sizing_Click(object sender, System.EventArgs e)
		{
			LannoriaForm Parent = (LannoriaForm) this.MdiParent;
			// Params is filled before CallUILogic runs, so the screen, operation and both node ids
			// set here are what that call sees; the ids are reset to empty strings.
			Parent.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.SplashScreen;
			Parent.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_STARTSIZING;
			Parent.Params.ParentNodeid = String.Empty;
			Parent.Params.NodeID = String.Empty;
			Parent.CallUILogic();
		}

		private void ckbLaunch_CheckedChanged(object sender, System.EventArgs e)
		{
			// The stored value is the inverse of the box: checked means the window should not show
			// again, so "False" is written.
			if(this.ckbLaunch.Checked)
			{
				Helper.WriteXmlFile(GlobalDefinition.FILE_NAME,Boolean.FalseString);
			}
			else 
			{
				Helper.WriteXmlFile(GlobalDefinition.FILE_NAME,Boolean.TrueString);
			}
		}

		private void StartupForm_Load(object sender, System.EventArgs e)
		{
			this.lblInfo1.Text = "Welcome to the StorageWorks Backup Sizing Tool (SWBST). This tool will generate data protection solutions optimized to your specific requirements. The SWBST can provide tape solutions ranging from a single server system to large enterprise environments. You can control how solutions are generated by following four simple steps; defining your system, configuring a backup schedule, setting your solution parameters, and calculating a solution.";		

			// Anything other than "True", including an empty value, leaves the box checked. The
			// box starts unchecked, so setting it true here fires CheckedChanged and writes
			// "False" back. A read of "True" changes nothing, so no write happens.
			if(Helper.ReadXmlFile(GlobalDefinition.FILE_NAME)==Boolean.TrueString)
			{
				this.ckbLaunch.Checked=false;
			}
			else
			{
				this.ckbLaunch.Checked=true;
			}
		}

		private void linkTutorial_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			try 
			{
				// Any exception lands in the catch below, whether it comes from reading the
				// configuration, converting it or starting the process.
				programExecute(ConfigManager.Instance().TutorialFile.ToString());
			}
			catch(Exception)
			{
				MessageBox.Show("No Tutorial available.");
			}

		}

		public void programExecute(string programName)
		{
			// The call does not wait for the started program to exit, so the form stays responsive
			// while the tutorial is open.
			Process myProcess = Process.Start(programName);		
		}
		#endregion

	}
}
