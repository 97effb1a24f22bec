/*
 * Lets the user enter details for an internal tape drive, as a child window of the main
 * LannoriaForm. The control values are copied to and from the shared InternalTapeScreen object
 * held in Helper.uiScreen. LoadControlData fills the controls from that object and
 * LoadControlState enables or disables them. UpdateProject writes the user's edits back. Every
 * Back, Next and combo-change handler first calls UpdateProject, then fills in the parent's Params
 * and calls CallUILogic, asking for OPR_BACK, OPR_NEXT or OPR_REFRESH. The capacity box pairs
 * KeyDown and KeyPress handlers so that only digit keys and Backspace reach it.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Lannoria.UILogic.Screens;
using Lannoria.UILogic;
namespace WinForm
{
	/// <summary>
	/// Summary description for TapeForm.
	/// </summary>
	public class TapeForm : LannoriaBaseForm
	{
		private System.Windows.Forms.Label lblTapeTechnology;
		private System.Windows.Forms.Label lblTapeName;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.ComboBox cmbMountingLocation;
		private System.Windows.Forms.ComboBox cmbTapeTechnology;
		private System.Windows.Forms.TextBox txtNativeCapacity;
		private System.Windows.Forms.TextBox txtTapeName;
		private System.Windows.Forms.Label lblInterface;
		private System.Windows.Forms.Label lblMountingLocation;
		private System.Windows.Forms.Label lblNativeCapacity;
		private System.Windows.Forms.Label lblModel;
		/// <summary>
		/// Has no SelectedIndexChanged handler, unlike the other three lists, so a new interface
		/// choice reaches the screen object only at the next UpdateProject call.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbInterface;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.ComboBox cmbModel;
		private System.Windows.Forms.Button btnNext;
		/// <summary>
		/// KeyDown sets this flag and KeyPress reads it for the same keystroke. KeyDown fires first
		/// in WinForms, so the flag carries the decision from one handler to the other.
		/// </summary>
		private bool nonNumberEntered = false;
		public TapeForm()
		{
			InitializeComponent();
			// Starts each list with no item chosen. The lists are still empty here, and
			// LoadControlData fills them later.
			cmbTapeTechnology.SelectedIndex = -1;
			cmbMountingLocation.SelectedIndex = -1;
			cmbInterface.SelectedIndex = -1;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// True when called through Dispose(), so the designer's component container is
			// released too. On the finalizer path only the base cleanup runs.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TapeForm));
			this.cmbMountingLocation = new System.Windows.Forms.ComboBox();
			this.cmbTapeTechnology = new System.Windows.Forms.ComboBox();
			this.txtNativeCapacity = new System.Windows.Forms.TextBox();
			this.txtTapeName = new System.Windows.Forms.TextBox();
			this.lblInterface = new System.Windows.Forms.Label();
			this.lblMountingLocation = new System.Windows.Forms.Label();
			this.lblNativeCapacity = new System.Windows.Forms.Label();
			this.lblModel = new System.Windows.Forms.Label();
			this.lblTapeTechnology = new System.Windows.Forms.Label();
			this.lblTapeName = new System.Windows.Forms.Label();
			this.Title = new System.Windows.Forms.Label();
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.Back = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.cmbInterface = new System.Windows.Forms.ComboBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.cmbModel = new System.Windows.Forms.ComboBox();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// cmbMountingLocation
			// 
			this.cmbMountingLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbMountingLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMountingLocation.Location = new System.Drawing.Point(296, 298);
			this.cmbMountingLocation.Name = "cmbMountingLocation";
			this.cmbMountingLocation.Size = new System.Drawing.Size(121, 21);
			this.cmbMountingLocation.TabIndex = 4;
			this.cmbMountingLocation.SelectedIndexChanged += new System.EventHandler(this.cmbMountingLocation_SelectedIndexChanged);
			// 
			// cmbTapeTechnology
			// 
			this.cmbTapeTechnology.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbTapeTechnology.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTapeTechnology.Location = new System.Drawing.Point(296, 188);
			this.cmbTapeTechnology.Name = "cmbTapeTechnology";
			this.cmbTapeTechnology.Size = new System.Drawing.Size(121, 21);
			this.cmbTapeTechnology.TabIndex = 1;
			this.cmbTapeTechnology.SelectedIndexChanged += new System.EventHandler(this.cmbTapeTechnology_SelectedIndexChanged);
			// 
			// txtNativeCapacity
			// 
			this.txtNativeCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtNativeCapacity.Location = new System.Drawing.Point(296, 262);
			this.txtNativeCapacity.Name = "txtNativeCapacity";
			this.txtNativeCapacity.Size = new System.Drawing.Size(121, 20);
			this.txtNativeCapacity.TabIndex = 3;
			this.txtNativeCapacity.Text = "";
			this.txtNativeCapacity.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtNativeCapacity_KeyDown);
			this.txtNativeCapacity.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNativeCapacity_KeyPress);
			// 
			// txtTapeName
			// 
			this.txtTapeName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.txtTapeName.Location = new System.Drawing.Point(296, 152);
			this.txtTapeName.Name = "txtTapeName";
			this.txtTapeName.Size = new System.Drawing.Size(121, 20);
			this.txtTapeName.TabIndex = 0;
			this.txtTapeName.Text = "";
			// 
			// lblInterface
			// 
			this.lblInterface.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInterface.Location = new System.Drawing.Point(168, 337);
			this.lblInterface.Name = "lblInterface";
			this.lblInterface.Size = new System.Drawing.Size(112, 16);
			this.lblInterface.TabIndex = 13;
			this.lblInterface.Text = "Interface";
			this.lblInterface.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMountingLocation
			// 
			this.lblMountingLocation.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblMountingLocation.Location = new System.Drawing.Point(168, 300);
			this.lblMountingLocation.Name = "lblMountingLocation";
			this.lblMountingLocation.Size = new System.Drawing.Size(112, 16);
			this.lblMountingLocation.TabIndex = 12;
			this.lblMountingLocation.Text = "Mounting Location";
			this.lblMountingLocation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblNativeCapacity
			// 
			this.lblNativeCapacity.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblNativeCapacity.Location = new System.Drawing.Point(168, 264);
			this.lblNativeCapacity.Name = "lblNativeCapacity";
			this.lblNativeCapacity.Size = new System.Drawing.Size(112, 16);
			this.lblNativeCapacity.TabIndex = 11;
			this.lblNativeCapacity.Text = "Native Capacity (GB)";
			this.lblNativeCapacity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblModel
			// 
			this.lblModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblModel.Location = new System.Drawing.Point(168, 227);
			this.lblModel.Name = "lblModel";
			this.lblModel.Size = new System.Drawing.Size(112, 16);
			this.lblModel.TabIndex = 10;
			this.lblModel.Text = "Model";
			this.lblModel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeTechnology
			// 
			this.lblTapeTechnology.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeTechnology.Location = new System.Drawing.Point(168, 190);
			this.lblTapeTechnology.Name = "lblTapeTechnology";
			this.lblTapeTechnology.Size = new System.Drawing.Size(112, 16);
			this.lblTapeTechnology.TabIndex = 9;
			this.lblTapeTechnology.Text = "Tape Technology";
			this.lblTapeTechnology.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTapeName
			// 
			this.lblTapeName.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTapeName.Location = new System.Drawing.Point(168, 154);
			this.lblTapeName.Name = "lblTapeName";
			this.lblTapeName.Size = new System.Drawing.Size(112, 16);
			this.lblTapeName.TabIndex = 8;
			this.lblTapeName.Text = "Tape Name";
			this.lblTapeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 7;
			this.Title.Text = "Tape";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.Back);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 6;
			// 
			// Back
			// 
			this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Back.BackColor = System.Drawing.SystemColors.Control;
			this.Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Back.Location = new System.Drawing.Point(338, 8);
			this.Back.Name = "Back";
			this.Back.Size = new System.Drawing.Size(75, 24);
			this.Back.TabIndex = 0;
			this.Back.Text = "<< Back";
			this.Back.Click += new System.EventHandler(this.Back_Click);
			// 
			// btnNext
			// 
			this.btnNext.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNext.BackColor = System.Drawing.SystemColors.Control;
			this.btnNext.Location = new System.Drawing.Point(419, 8);
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = new System.Drawing.Size(75, 24);
			this.btnNext.TabIndex = 1;
			this.btnNext.Text = "Next >>";
			this.btnNext.Click += new System.EventHandler(this.Next_Click);
			// 
			// cmbInterface
			// 
			this.cmbInterface.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbInterface.Location = new System.Drawing.Point(296, 335);
			this.cmbInterface.Name = "cmbInterface";
			this.cmbInterface.Size = new System.Drawing.Size(121, 21);
			this.cmbInterface.TabIndex = 5;
			// 
			// lblInfo
			// 
			this.lblInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblInfo.Location = new System.Drawing.Point(96, 112);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(408, 24);
			this.lblInfo.TabIndex = 14;
			this.lblInfo.Text = "Provide information about any internal or hot swap drive located in the computer";
			this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbModel
			// 
			this.cmbModel.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.cmbModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModel.Location = new System.Drawing.Point(296, 225);
			this.cmbModel.Name = "cmbModel";
			this.cmbModel.Size = new System.Drawing.Size(121, 21);
			this.cmbModel.TabIndex = 15;
			this.cmbModel.SelectedIndexChanged += new System.EventHandler(this.cmbModel_SelectedIndexChanged);
			// 
			// TapeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.cmbModel);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.cmbInterface);
			this.Controls.Add(this.txtNativeCapacity);
			this.Controls.Add(this.txtTapeName);
			this.Controls.Add(this.cmbMountingLocation);
			this.Controls.Add(this.cmbTapeTechnology);
			this.Controls.Add(this.lblInterface);
			this.Controls.Add(this.lblMountingLocation);
			this.Controls.Add(this.lblNativeCapacity);
			this.Controls.Add(this.lblModel);
			this.Controls.Add(this.lblTapeTechnology);
			this.Controls.Add(this.lblTapeName);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TapeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.TapeForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.TapeForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Saves the current edits without validating them, so a blank name is still kept when
		/// moving back. If the capacity text is not an integer, UpdateProject shows its own error
		/// and returns early, and navigation still goes ahead.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();
				// If the form has no MDI parent, the cast gives null and the next line throws.
				// That exception is caught below and shown as a message.
				LannoriaForm parentForm = (LannoriaForm)this.MdiParent;				
				parentForm.Params.CurrentScreen = EnumScreens.InternalTapeScreen;
				parentForm.Params.Operation = EnumOperations.OPR_BACK;
				// The cast throws when the shared screen object is some other screen type, and the
				// catch below reports it. A null object gets the ERR_MESSAGE9 box instead.
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				// The hidden parent and node IDs carried by the screen object tell the UI logic
				// which tree node this screen belongs to.
				string pNodeId = internalTapeScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeId = internalTapeScreen.ctrlhidNodeID.UiData.stringData;
				parentForm.Params.ParentNodeid = pNodeId;
				parentForm.Params.NodeID = nodeId;
				// Runs the UI logic with the Params set above. Every Param must be assigned before
				// this call, because it reads them.
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Checks the input before saving anything. ValidateControlData has already shown a message
		/// or moved focus, so a failed check just returns and the screen stays as it is.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				//if input are invalid
				if(!ValidateControlData())
				{
					return;
				}
				UpdateProject();
				LannoriaForm parentForm = (LannoriaForm)this.MdiParent;				
				parentForm.Params.CurrentScreen = EnumScreens.InternalTapeScreen;
				parentForm.Params.Operation = EnumOperations.OPR_NEXT;
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				string pNodeId = internalTapeScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeId = internalTapeScreen.ctrlhidNodeID.UiData.stringData;
				parentForm.Params.ParentNodeid = pNodeId;
				parentForm.Params.NodeID = nodeId;
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		// validation in UI
		private bool ValidateControlData()
		{
			// Only an exactly empty name is rejected, so a name of spaces passes.
			if(txtTapeName.Text.ToString().Equals(string.Empty))
			{
				MessageBox.Show(GlobalDefinition.ERR_VALID_NAME);
				txtTapeName.Focus();
				return false;
			}
			// On failure this method shows no message of its own. It only puts focus back on the
			// capacity box.
			bool flag=Helper.CheckForInt(txtNativeCapacity.Text.ToString());
			if(!flag)
			{
				txtNativeCapacity.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// A new technology is saved and a refresh is requested, so the UI logic can rebuild the
		/// screen data for that choice.
		/// </summary>
		private void cmbTapeTechnology_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
			try
			{
				// LoadControlData assigns SelectedIndex, which raises this same event. The
				// invalid_event flag from the base form lets those changes return here without
				// saving or refreshing.
				if(this.invalid_event)
				{
					return;
				}
				UpdateProject();
				LannoriaForm parentForm = (LannoriaForm)this.MdiParent;				
				parentForm.Params.CurrentScreen = EnumScreens.InternalTapeScreen;
				parentForm.Params.Operation = EnumOperations.OPR_REFRESH;
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				string pNodeId = internalTapeScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeId = internalTapeScreen.ctrlhidNodeID.UiData.stringData;
				parentForm.Params.ParentNodeid = pNodeId;
				parentForm.Params.NodeID = nodeId;
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}		
		}

		/// <summary>
		/// Same save-and-refresh sequence as the technology list, started by a model change.
		/// </summary>
		private void cmbModel_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// if user after selection Back, calls event
				// dont update the screen.
				if(this.invalid_event)
				{
					return;
				}
				UpdateProject();
				LannoriaForm parentForm = (LannoriaForm)this.MdiParent;				
				parentForm.Params.CurrentScreen = EnumScreens.InternalTapeScreen;
				parentForm.Params.Operation = EnumOperations.OPR_REFRESH;
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				string pNodeId = internalTapeScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeId = internalTapeScreen.ctrlhidNodeID.UiData.stringData;
				parentForm.Params.ParentNodeid = pNodeId;
				parentForm.Params.NodeID = nodeId;
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}		
		}

		/// <summary>
		/// Same save-and-refresh sequence, started by a mounting location change.
		/// </summary>
		private void cmbMountingLocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// if user after selection Back, calls event
				// dont update the screen.
				if(this.invalid_event)
				{
					return;
				}
				UpdateProject();
				LannoriaForm parentForm = (LannoriaForm)this.MdiParent;				
				parentForm.Params.CurrentScreen = EnumScreens.InternalTapeScreen;
				parentForm.Params.Operation = EnumOperations.OPR_REFRESH;
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				string pNodeId = internalTapeScreen.ctrlhidParentNodeID.UiData.stringData;
				string nodeId = internalTapeScreen.ctrlhidNodeID.UiData.stringData;
				parentForm.Params.ParentNodeid = pNodeId;
				parentForm.Params.NodeID = nodeId;
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}		
		}

		/// <summary>
		/// Layout is suspended around the title and window changes and resumed in one pass at the
		/// end.
		/// </summary>
		private void TapeForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.SuspendLayout();
				LannoriaForm parentForm = (LannoriaForm)this.MdiParent;				
				// The title shows the parent's selected tree node text in place of the designer's
				// "Tape".
				Title.Text = parentForm.GetSelectedTreeNode();
				
				// Maximized fills the MDI parent's client area. The max and min boxes stay hidden,
				// as in the designer.
				this.WindowState = FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				
				this.ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Applies the enabled state that the screen object holds for each of the six input
		/// controls, through the base form's EnableState.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				EnableState(txtTapeName,internalTapeScreen.ctrltxtTapeName.uiState.state);
				EnableState(cmbTapeTechnology,internalTapeScreen.ctrlddlTapeTechnology.uiState.state);
				EnableState(cmbModel,internalTapeScreen.ctrlddlModel.uiState.state);	
				EnableState(txtNativeCapacity,internalTapeScreen.ctrltxtNativeCapacity.uiState.state);
				EnableState(cmbMountingLocation,internalTapeScreen.ctrlddlMountLocation.uiState.state);
				EnableState(cmbInterface,internalTapeScreen.ctrlddlInterface.uiState.state);				
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// A control is filled only when its data in the screen object has the expected format.
		/// Otherwise the control keeps what it already shows.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				if(internalTapeScreen.ctrltxtTapeName.UiData.format
					==EnumDataFormat.DF_STRING)
				{
					txtTapeName.Text = internalTapeScreen.ctrltxtTapeName.UiData.stringData.ToString();
				}
				if(internalTapeScreen.ctrlddlTapeTechnology.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					// The list is cleared before refilling, so repeated loads don't pile up
					// duplicate items.
					cmbTapeTechnology.Items.Clear();
					int arrSize=internalTapeScreen.ctrlddlTapeTechnology.UiData.drpdwnLstData.Items.Count;
					// With zero items the list stays empty and nothing is selected.
					if(arrSize>0)
					{
						for(int count=0;count<arrSize;count++)
						{
							cmbTapeTechnology.Items.Add(internalTapeScreen.ctrlddlTapeTechnology.UiData.drpdwnLstData.Items[count]);
						}
						// Uses the stored index directly: with three items, 1 selects the second
						// and -1 clears the selection. An index past the end throws, and the catch
						// below then skips all the controls still to be loaded.
						cmbTapeTechnology.SelectedIndex=
							internalTapeScreen.ctrlddlTapeTechnology.UiData.drpdwnLstData.SelectedIndex;
					}
				}
				if(internalTapeScreen.ctrlddlModel.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbModel.Items.Clear();
					int arrSize=internalTapeScreen.ctrlddlModel.UiData.drpdwnLstData.Items.Count;
					if(arrSize>0)
					{
						for(int count=0;count<arrSize;count++)
						{
							cmbModel.Items.Add(internalTapeScreen.ctrlddlModel.UiData.drpdwnLstData.Items[count]);
						}
						cmbModel.SelectedIndex=internalTapeScreen.ctrlddlModel.UiData.drpdwnLstData.SelectedIndex;
					}
				}
				if(internalTapeScreen.ctrltxtNativeCapacity.UiData.format
					==EnumDataFormat.DF_INT)
				{
					// The stored integer is shown as text, so 0 appears as "0" and not as a blank
					// box.
					txtNativeCapacity.Text = internalTapeScreen.ctrltxtNativeCapacity.UiData.intData.ToString();
				}
				if(internalTapeScreen.ctrlddlMountLocation.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbMountingLocation.Items.Clear();
					int arrSize=internalTapeScreen.ctrlddlMountLocation.UiData.drpdwnLstData.Items.Count;
					if(arrSize>0)
					{
						for(int count=0;count<arrSize;count++)
						{
							cmbMountingLocation.Items.Add(internalTapeScreen.ctrlddlMountLocation.UiData.drpdwnLstData.Items[count]);
						}
						cmbMountingLocation.SelectedIndex=
							internalTapeScreen.ctrlddlMountLocation.UiData.drpdwnLstData.SelectedIndex;
					}
				}
				if(internalTapeScreen.ctrlddlInterface.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					cmbInterface.Items.Clear();
					int arrSize=internalTapeScreen.ctrlddlInterface.UiData.drpdwnLstData.Items.Count;
					if(arrSize>0)
					{
						for(int count=0;count<arrSize;count++)
						{
							cmbInterface.Items.Add(internalTapeScreen.ctrlddlInterface.UiData.drpdwnLstData.Items[count]);
						}
						cmbInterface.SelectedIndex=
							internalTapeScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedIndex;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		// UI to Project
		private void UpdateProject()
		{
			try
			{
				// A null screen object stops the copy before any field is written.
				InternalTapeScreen internalTapeScreen = (InternalTapeScreen)Helper.uiScreen;
				if (internalTapeScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE9);
					return;
				}
				if(internalTapeScreen.ctrltxtTapeName.UiData.format
					==EnumDataFormat.DF_STRING)
				{
					internalTapeScreen.ctrltxtTapeName.UiData.stringData=txtTapeName.Text;
				}
				if(internalTapeScreen.ctrlddlTapeTechnology.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					// Both the index and the item text are stored. With nothing selected the index
					// is -1 and the text becomes an empty string.
					internalTapeScreen.ctrlddlTapeTechnology.UiData.drpdwnLstData.SelectedIndex=cmbTapeTechnology.SelectedIndex;
					if(cmbTapeTechnology.SelectedItem!=null)
					{
						internalTapeScreen.ctrlddlTapeTechnology.UiData.drpdwnLstData.SelectedItem=cmbTapeTechnology.SelectedItem.ToString();
					}
					else
					{
						internalTapeScreen.ctrlddlTapeTechnology.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
				if(internalTapeScreen.ctrlddlModel.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					//set the selected index
					internalTapeScreen.ctrlddlModel.UiData.drpdwnLstData.SelectedIndex=
						cmbModel.SelectedIndex;

					if(cmbModel.SelectedItem!=null)
					{
						internalTapeScreen.ctrlddlModel.UiData.drpdwnLstData.SelectedItem=cmbModel.SelectedItem.ToString();
					}
					else
					{
						internalTapeScreen.ctrlddlModel.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
				if(internalTapeScreen.ctrltxtNativeCapacity.UiData.format
					==EnumDataFormat.DF_INT)
				{
					// Text such as "" or "12a", or a number too big for Int32, makes
					// Convert.ToInt32 throw. The catch then reports it, and the mounting and
					// interface values are not copied, though the earlier fields already are.
					internalTapeScreen.ctrltxtNativeCapacity.UiData.intData=Convert.ToInt32(txtNativeCapacity.Text);
				}
				if(internalTapeScreen.ctrlddlMountLocation.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					internalTapeScreen.ctrlddlMountLocation.UiData.drpdwnLstData.SelectedIndex=cmbMountingLocation.SelectedIndex;
					if(cmbMountingLocation.SelectedItem!=null)
					{
						internalTapeScreen.ctrlddlMountLocation.UiData.drpdwnLstData.SelectedItem=cmbMountingLocation.SelectedItem.ToString();
					}
					else
					{
						internalTapeScreen.ctrlddlMountLocation.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
				if(internalTapeScreen.ctrlddlInterface.UiData.format
					==EnumDataFormat.DF_DROPDOWNLIST)
				{
					internalTapeScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedIndex=
						cmbInterface.SelectedIndex;
					if(cmbInterface.SelectedItem!=null)
					{
						internalTapeScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedItem=cmbInterface.SelectedItem.ToString();
					}
					else
					{
						internalTapeScreen.ctrlddlInterface.UiData.drpdwnLstData.SelectedItem=string.Empty;
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : "+ex.Message,"Error Message");
			}
		}

		/// <summary>
		/// Shows the help topic for this screen.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="hlpevent"></param>
		private void TapeForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			// Opens the Internal_Tape.htm topic in the shared help file when the user asks for
			// help, such as by pressing F1.
			Help.ShowHelp(this, GlobalDefinition.HELP_FILE,HelpNavigator.Topic, "Internal_Tape.htm");
		}

		private void txtNativeCapacity_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Cleared on every key, so one rejected key does not block the next.
			nonNumberEntered = false;
			//Determine whether the key entered is a number.  Back is a special case that
			//needs to be considered.
			if (e.KeyCode < Keys.D0 || e.KeyCode > Keys.D9) 
			{
				// Keypad digits are also accepted, not just the top-row digit keys.
				if(e.KeyCode < Keys.NumPad0 || e.KeyCode > Keys.NumPad9) 
				{
					// Backspace is let through so digits can still be erased.
					if(e.KeyCode != Keys.Back) 
					{
						nonNumberEntered = true;
					}
				}
			}
		}

		private void txtNativeCapacity_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(nonNumberEntered == true) 
			{
				// Marking the event handled keeps the character out of the text box.
				e.Handled = true;
			}
		}
	}
}
