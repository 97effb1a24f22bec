using System;
using System.Windows.Forms;

namespace WinForm {
public class SplashAppContext : ApplicationContext {

   #region Member Variables
   private Form mainForm = null;
   private System.Windows.Forms.Form startForm=null;
   private Timer splashTimer = new Timer();
   #endregion

   #region Constructor
   public SplashAppContext(Form mainForm, System.Windows.Forms.Form startForm, Form splashForm) : base(splashForm) {
      this.mainForm = mainForm;
      this.startForm=startForm;
      splashTimer.Tick += new EventHandler(SplashTimeUp);
      splashTimer.Interval = 2000;
      splashTimer.Enabled = true;
   }
   #endregion

   #region Splash Timer Tick Method
   private void SplashTimeUp(object sender, EventArgs e)
   {
      splashTimer.Enabled = false;
      splashTimer.Dispose();
      this.MainForm.Close();
   }
   #endregion


   /// <summary>
   /// When the main form is closed, check to see if its the splash. If so, put
   /// the startup form on stage. When we exit the startup form, the main form gets restored.
   /// </summary>
   protected override void OnMainFormClosed(object sender, EventArgs e) {
      // Closing the splash only swaps which form is MainForm, so the context keeps running and the
      // application does not exit.
      if(sender is Splash) {
         if(this.startForm!=null) {
            this.MainForm=startForm;
            this.MainForm.Show();
                                                  
         }else {
            this.MainForm = this.mainForm;
            this.MainForm.Show();
         }
      }else if(sender is StartupForm) {
         this.MainForm=mainForm;
         this.MainForm.Show();
      }else if(sender is LannoriaForm) {
         // Only closing a LannoriaForm ends the application; closing any other form that is not a
         // Splash or StartupForm leaves the context running.
         base.OnMainFormClosed(sender, e);
      }
   }


   #region Public Property
   public int SecondsSplashShown {
      // Value is in seconds, so 3 gives an interval of 3000 ms; it has effect only if set before
      // the 2000 ms default fires.
      set { this.splashTimer.Interval = value * 1000;}
   }
   #endregion
}
}
