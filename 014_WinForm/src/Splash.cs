using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace WinForm
{
	/// <summary>
	/// Summary description for Splash.
	/// </summary>
	public class Splash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pbSplashImage;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Borderless and centred on screen, so the form has no title bar or close box and shows
		/// only the image from its resources.
		/// </summary>
		public Splash()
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
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs whether or not disposing is true, so the base form always releases its own
			// resources.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Splash));
			this.pbSplashImage = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pbSplashImage
			// 
			this.pbSplashImage.Image = ((System.Drawing.Image)(resources.GetObject("pbSplashImage.Image")));
			this.pbSplashImage.Location = new System.Drawing.Point(0, 0);
			this.pbSplashImage.Name = "pbSplashImage";
			this.pbSplashImage.Size = new System.Drawing.Size(400, 300);
			this.pbSplashImage.TabIndex = 0;
			this.pbSplashImage.TabStop = false;
			// 
			// Splash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 296);
			this.Controls.Add(this.pbSplashImage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Contoso StorageWorks Backup Sizing Tool";
			this.ResumeLayout(false);

		}
		#endregion

	}
}
