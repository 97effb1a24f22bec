/*
 * Shows a fixed screen with a title, an info line, and Back and Next buttons in a docked bottom
 * panel. Both buttons pass the VisioScreen to CallScreen with the back or next operation and the
 * same error message. LoadControlData fills the title from the screen object that Helper holds.
 */
namespace WinForm
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Lannoria.UILogic;
	using Lannoria.UILogic.Screens;

	/// <summary>
	/// Network drawing step of a solution; the drawing itself is made by the Visio component when
	/// the screen is entered.
	/// </summary>
	public class VisioForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Label lblInfo;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public VisioForm()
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
			this.lblInfo = new System.Windows.Forms.Label();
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
			this.Title.Text = "Visio";
			//
			// lblInfo
			//
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(8, 56);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(576, 32);
			this.lblInfo.TabIndex = 12;
			this.lblInfo.Text = "The network diagram of this solution is handed to the Visio drawing component.";
			//
			// VisioForm
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.ButtonPanel);
			this.Controls.Add(this.Title);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VisioForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.LannoriaBaseForm_Load);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Differs from Next_Click only in the operation passed. Both give ERR_MESSAGE33 as the
		/// error text.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			this.CallScreen<VisioScreen>(EnumScreens.VisioScreen, EnumOperations.OPR_BACK, GlobalDefinition.ERR_MESSAGE33);
		}

		private void Next_Click(object sender, System.EventArgs e)
		{
			this.CallScreen<VisioScreen>(EnumScreens.VisioScreen, EnumOperations.OPR_NEXT, GlobalDefinition.ERR_MESSAGE33);
		}

		internal override void LoadControlData()
		{
			try
			{
				// If uiScreen holds another type, this cast throws, and the catch below shows the
				// exception's message instead of ERR_MESSAGE33.
				VisioScreen screen = (VisioScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE33);
					return;
				}
				this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
				// The Title field is replaced by the label that formatTitle returns, so later uses
				// of Title see that label.
				Title = formatTitle(Title);
			}
			catch(Exception  exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}
	}
}
