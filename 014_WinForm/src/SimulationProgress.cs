using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Lannoria.Common.Observer;

namespace WinForm
{
	/// <summary>
	/// Shows the messages and progress of a calculation. The engine reports from its own
	/// thread, so every report is passed to the thread that made this window.
	/// </summary>
	public class SimulationProgress : System.Windows.Forms.Form, ProgressObserver
	{
		private System.Windows.Forms.ListBox lstMessages;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button btnClose;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private Form parentForm = null;
		private bool isFinished = false;

		public SimulationProgress(Form form)
		{
			InitializeComponent();
			this.parentForm = form;
			// The window handle is made here, on the form's thread, so that reports from the
			// engine's thread can be passed to it.
			IntPtr handle = this.Handle;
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
			this.lstMessages = new System.Windows.Forms.ListBox();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.btnClose = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lstMessages
			// 
			this.lstMessages.HorizontalScrollbar = true;
			this.lstMessages.Location = new System.Drawing.Point(8, 8);
			this.lstMessages.Name = "lstMessages";
			this.lstMessages.Size = new System.Drawing.Size(392, 225);
			this.lstMessages.TabIndex = 0;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(8, 240);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(392, 16);
			this.progressBar.TabIndex = 1;
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(325, 264);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 24);
			this.btnClose.TabIndex = 2;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.Close_Click);
			// 
			// SimulationProgress
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(408, 296);
			this.ControlBox = false;
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.lstMessages);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SimulationProgress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Calculating Solutions";
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Runs the change on this window's thread; from another thread it is queued there.
		/// </summary>
		private void Run(MethodInvoker change)
		{
			if(this.InvokeRequired)
			{
				this.BeginInvoke(change);
			}
			else
			{
				change();
			}
		}

		public void OnMessage(string message)
		{
			this.Run(delegate { lstMessages.Items.Add(message.Replace("\t", "    ")); lstMessages.TopIndex = lstMessages.Items.Count - 1; });
		}

		/// <summary>
		/// Progress is a percentage; 100 marks the calculation finished.
		/// </summary>
		public void OnProgress(int progress)
		{
			this.Run(delegate
			{
				progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progress));
				if(progress >= progressBar.Maximum)
				{
					isFinished = true;
				}
			});
		}

		public void OnClearMessage()
		{
			this.Run(delegate { lstMessages.Items.Clear(); });
		}

		public void OnShow()
		{
			this.Run(delegate
			{
				isFinished = false;
				if(parentForm != null && !parentForm.IsDisposed)
				{
					this.Show(parentForm.MdiParent != null ? parentForm.MdiParent : parentForm);
				}
				else
				{
					this.Show();
				}
			});
		}

		public bool IsFinished
		{
			get { return isFinished; }
			set { isFinished = value; }
		}

		private void Close_Click(object sender, System.EventArgs e)
		{
			isFinished = true;
			this.Hide();
		}
	}
}
