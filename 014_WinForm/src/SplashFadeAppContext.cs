/*
 * Shows a splash form as the context's main form and moves it through a timer-driven state
 * machine: an optional fade-in, a hold, an optional fade-out, then closing. Closing the splash
 * puts the stored main form in its place. Closing a LannoriaForm lets the base class end the
 * application.
 */
using System;
using System.Windows.Forms;
namespace WinForm{
public class SplashFadeAppContext : ApplicationContext {

   #region Member Variables
   private Form mainForm = null;
   private Timer splashTimer = new Timer();
   /// <summary>
   /// Starting in Open means that, unless DoFadeOpen is set, the first tick goes straight to the
   /// hold.
   /// </summary>
   private FormStatus formStatus = FormStatus.Open;
   private int showSplashInterval = 2000;
   private int fadeInterval = 50;
   private bool doFadeClose = false;
   #endregion

   #region Enumerations
   private enum FormStatus {
      Open = 1,
      Opening = 2,
      Closing = 4,
      Closed = 8
   }
   #endregion

   #region Constructor
   public SplashFadeAppContext(Form mainForm, Form splashForm) : base(splashForm) {
      this.mainForm = mainForm;
      splashTimer.Tick += new EventHandler(SplashTimeUp);
      // The first tick comes after fadeInterval. The Open case then switches the timer to
      // showSplashInterval for the hold.
      splashTimer.Interval = this.fadeInterval;
      splashTimer.Enabled = true;
   }

   #endregion

   #region Splash Timer Tick Method
   private void SplashTimeUp(object sender, EventArgs e) {
      switch (this.formStatus) {
         case FormStatus.Opening: {
            // Opacity rises by 0.05 per tick, so fading in from 0.0 takes about 20 ticks, or
            // roughly one second at 50 ms each.
            if (this.MainForm.Opacity < 1.0) {
               this.MainForm.Opacity += .05;
            } else {
               this.formStatus = FormStatus.Open;
            }
            break;
         }
         case FormStatus.Closing: {
            // The fade-out stops at 0.10 rather than 0, which from 1.0 takes about 18 ticks.
            if (this.MainForm.Opacity > .10) {
               this.MainForm.Opacity -= .05;
               // This restores the short interval after the long hold that the Open case set.
               this.splashTimer.Interval = this.fadeInterval;
            } else {
               this.formStatus = FormStatus.Closed;
            }
            break;
         }
         case FormStatus.Open: {
            // The next state runs only after this interval, which is what holds the splash on
            // screen.
            this.splashTimer.Interval = this.showSplashInterval;
            if (this.doFadeClose) {
               this.formStatus = FormStatus.Closing;
            } else {
               this.formStatus = FormStatus.Closed;
            }
            break;
         }
         case FormStatus.Closed: {
            this.splashTimer.Enabled = false;
            this.splashTimer.Dispose();
            // Closing the splash raises OnMainFormClosed, which shows mainForm.
            this.MainForm.Close();
            break;
         }
      }
   }
   #endregion

   protected override void OnMainFormClosed(object sender, EventArgs e) {
      if (sender is Splash) {
         // The timer is stopped here as well because the splash can be closed before the Closed
         // state is reached.
         this.splashTimer.Enabled = false;
         this.splashTimer.Dispose();
         this.MainForm = mainForm;
         this.MainForm.Show();
      } else if(sender is LannoriaForm) {
         base.OnMainFormClosed(sender, e);
      }
   }

   #region Public Properties
   public bool DoFadeOpen
   {
      set {
         if (value) {
            // MainForm is still the splash form passed to base, so this fades the splash, not
            // mainForm.
            this.MainForm.Opacity = 0.0;
            this.formStatus = FormStatus.Opening;
         }
      }
   }

   public bool DoFadeClose
   {
      set {
         this.doFadeClose = value;
      }
   }

   public int SecondsSplashShown
   {
      // For example, 3 gives 3000 ms, which takes effect the next time the Open case runs.
      set { this.showSplashInterval = value * 1000;}
   }
   #endregion

}
}
