/*
 * Collects a project name of at most 25 characters and a multi-line description. OK and Cancel
 * close the dialog with DialogResult.OK or DialogResult.Cancel, and the form also uses them as its
 * accept and cancel buttons, so Enter and Escape do the same. After the dialog closes, the caller
 * reads the two values through the getter methods: the name trimmed, the description as typed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinForm
{
	/// <summary>
	/// Asks for the name and description of a new project. OK closes it with DialogResult.OK.
	/// </summary>
	public class DialogboxNew : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblProjectName;
		private System.Windows.Forms.Label lblProjectDescription;
		private System.Windows.Forms.TextBox txtProjectName;
		private System.Windows.Forms.TextBox txtProjectDescription;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DialogboxNew()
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
			this.lblProjectName = new System.Windows.Forms.Label();
			this.lblProjectDescription = new System.Windows.Forms.Label();
			this.txtProjectName = new System.Windows.Forms.TextBox();
			this.txtProjectDescription = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblProjectName
			// 
			this.lblProjectName.Location = new System.Drawing.Point(16, 20);
			this.lblProjectName.Name = "lblProjectName";
			this.lblProjectName.Size = new System.Drawing.Size(96, 16);
			this.lblProjectName.TabIndex = 4;
			this.lblProjectName.Text = "Project Name";
			// 
			// lblProjectDescription
			// 
			this.lblProjectDescription.Location = new System.Drawing.Point(16, 52);
			this.lblProjectDescription.Name = "lblProjectDescription";
			this.lblProjectDescription.Size = new System.Drawing.Size(96, 16);
			this.lblProjectDescription.TabIndex = 5;
			this.lblProjectDescription.Text = "Description";
			// 
			// txtProjectName
			// 
			this.txtProjectName.Location = new System.Drawing.Point(112, 18);
			this.txtProjectName.MaxLength = 25;
			this.txtProjectName.Name = "txtProjectName";
			this.txtProjectName.Size = new System.Drawing.Size(240, 20);
			this.txtProjectName.TabIndex = 0;
			this.txtProjectName.Text = "";
			// 
			// txtProjectDescription
			// 
			this.txtProjectDescription.Location = new System.Drawing.Point(112, 50);
			this.txtProjectDescription.Multiline = true;
			this.txtProjectDescription.Name = "txtProjectDescription";
			this.txtProjectDescription.Size = new System.Drawing.Size(240, 56);
			this.txtProjectDescription.TabIndex = 1;
			this.txtProjectDescription.Text = "";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(196, 120);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(277, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// DialogboxNew
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(370, 158);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtProjectDescription);
			this.Controls.Add(this.txtProjectName);
			this.Controls.Add(this.lblProjectDescription);
			this.Controls.Add(this.lblProjectName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DialogboxNew";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Project";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The name as typed, without leading or trailing blanks.
		/// </summary>
		public string getProjectNameText()
		{
			// Trim strips leading and trailing blanks, so a name made only of blanks comes back as
			// an empty string.
			return this.txtProjectName.Text.Trim();
		}

		public string getProjectDescriptionText()
		{
			// Not trimmed, so the line breaks the multi-line box allows are kept.
			return this.txtProjectDescription.Text;
		}
	}
}
