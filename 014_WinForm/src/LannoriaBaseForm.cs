using System;
using System.Windows.Forms;

using Lannoria.UILogic;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic.Screens.Control;

namespace WinForm
{
	/// <summary>
	/// Summary description for LannoriaBaseForm.
	/// </summary>
	public class LannoriaBaseForm : System.Windows.Forms.Form
	{
		#region Variables

		/// <summary>
		/// used to prevent multiple execution of event functions when screen loads
		/// </summary>
		public bool invalid_event = false;

		/// <summary>
		/// Error Message
		/// </summary>
		public string strErrorMessage = string.Empty;

		#endregion

		#region Constructors

		public LannoriaBaseForm()
		{
			
		}

		#endregion

		#region Event Functions

		/// <summary>
		/// States other than these three leave the control unchanged. HIDDEN changes only Visible,
		/// not Enabled.
		/// </summary>
		public void EnableState(Control control, EnumState state )
		{
			if( control == null )
				return;

			switch( state )
			{
				case EnumState.ENABLED:
				{
					control.Enabled = true;
				}
				break;

				case EnumState.DISABLED:
				{
					control.Enabled = false;
				}
				break;

				case EnumState.HIDDEN:
				{
					control.Visible = false;
				}
				break;
			}
		}

		#endregion

		#region Abstract Functions

		internal virtual void LoadControlState()
		{
		}

		internal virtual void LoadControlData()
		{
		}

		#endregion

		internal void ReLoad()
		{
			// This flag stays set while subclasses reload, so their event handlers can ignore
			// events fired by their own state and data setup. State loads before data.
			invalid_event = true;
			LoadControlState();
			LoadControlData();
			invalid_event = false;
		}

		/// <summary>
		/// Load handler of forms that fill their MDI parent.
		/// </summary>
		protected void LannoriaBaseForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}

		/// <summary>
		/// Under Mono a maximized MDI child has a close box on the menu bar although ControlBox
		/// is off. Each page is one shared form that InvokeForm shows again, so the user's close
		/// hides it and leaves it to be shown.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.Hide();
			}
		}

		/// <summary>
		/// Hands the operation on the current screen, of type TScreen, to the UI logic. The
		/// message is shown when no screen is loaded.
		/// </summary>
		internal void CallScreen<TScreen>(EnumScreens currentScreen, EnumOperations operation, string missingScreenMessage) where TScreen : UIScreen
		{
			try
			{
				LannoriaForm parent =(LannoriaForm)(this.MdiParent);
				parent.Params.CurrentScreen = currentScreen;
				parent.Params.Operation = operation;
				TScreen screen =(TScreen)Helper.uiScreen;
				if(screen == null)
				{
					MessageBox.Show(missingScreenMessage);
					return;
				}
				parent.CallUILogic();
			}
			catch(Exception exp)
			{
				MessageBox.Show("Error Message : " + exp.Message,"Error Message");
			}
		}

		#region Layout
	
		/// <summary>
		/// Validate that the text box is not blank
		/// </summary>
		public void validate_textControls(System.Windows.Forms.TextBox txtControl)
		{
			// Check for blank values
			if (  txtControl.Text.Trim() == "" ) 
			{
				MessageBox.Show( GlobalDefinition.ERR_VALID_NAME,  GlobalDefinition.ERR_MESSAGE_HEADING,
						MessageBoxButtons.OK, MessageBoxIcon.Warning );
				// Focus returns to the blank box and its text is left as it is.
				txtControl.Focus();
			}
		}

		public void SetControlsState(ListView lstView, Button btCopy, Button btnDelete, Button btnNext)
		{
			try
			{
				if(lstView.Items.Count > 0)
				{
					// Enable Next and Delete buttons
					if(btnDelete != null)	btnDelete.Enabled = true;
					if(btnNext != null)	btnNext.Enabled = true;

				}
				else
				{
					// Disable Next and Delete buttons
					if(btnDelete != null)	btnDelete.Enabled = false;
					if(btnNext != null)	btnNext.Enabled = false;
					// This cast assumes the MDI parent is a LannoriaForm. Any failure in this block
					// is caught below and only traced.
					LannoriaForm frm = ( LannoriaForm )MdiParent;
					// Enable Next button if Mode is Revision or unit type is generated
					if(frm.Params.Mode ==  Lannoria.UILogic.EnumAppMode.CHANGE_REVISION || frm.IsSolutionGenerated() )
					{
						// An empty list still lets the user go on in revision mode or once a
						// solution has been generated.
						if(btnNext != null) btnNext.Enabled = true;
					}
				}
			}
			catch(Exception exp)
			{
				System.Diagnostics.Trace.WriteLine("Exception in Class " + this.GetType().ToString());
				System.Diagnostics.Trace.WriteLine(exp.Message);
			}
		}

		/// <summary>
		/// Format the title of the screen, i.e. whether it is double line or single line
		/// </summary>
		internal Label formatTitle( Label Title )  
		{
			//Count the length
			Label lblTemp = Title;
			int intWidth  = Title.Width;
			// With AutoSize on, the label measures its text on one line. Wider than 592 pixels
			// means the title needs two lines, so the height is 46 instead of 23.
			Title.AutoSize = true;
			if( Title.Width > 592 ) 
			{
				
				Title.AutoSize = false;
				Title.Height = 46;
				Title.Refresh();
			}
			else
			{
				Title.AutoSize = false;
				Title.Height = 23;
				Title.Refresh();
			}
			
			// Restores the width from before AutoSize, so only the height changes.
			Title.Width = intWidth;
			return lblTemp;				
		}

		#endregion
	}
}
