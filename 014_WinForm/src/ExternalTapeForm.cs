/*
 * Shows the external tapes held by the current summary screen in a check-box list and passes the
 * user's actions to the parent window's UI logic. LoadControlData fills one row per entry of
 * extTapeInfoList, so row i matches list entry i. UpdateProject writes the rows back into that
 * list before Next, Back and New. Copy and Delete instead flag the checked entries with
 * IsSelected. Every action sets CurrentScreen and Operation, clears ParentNodeid and NodeID on the
 * parent's Params, then calls CallUILogic, so Helper.uiScreen and those Params are the state
 * shared with the rest of the program.
 */
using System ;
using System.Drawing ;
using System.ComponentModel ;
using System.Windows.Forms ;
using Lannoria.UILogic ;
using Lannoria.UILogic.Screens ;
using Lannoria.UILogic.Screens.Control.UIData ;

namespace WinForm
{
	/// <summary>
	/// MDI child form. Every handler casts MdiParent to LannoriaForm, so the form only works when
	/// opened inside such a parent.
	/// </summary>
	public class ExternalTapeForm : LannoriaBaseForm
	{
		#region windows for generated code
		private System.Windows.Forms.Panel ButtonPanel;
		private System.Windows.Forms.Button Back;
		private System.Windows.Forms.Label Title;
		private System.Windows.Forms.ColumnHeader ColSelect;
		private System.Windows.Forms.ColumnHeader ColName;
		private System.Windows.Forms.ColumnHeader ColType;
		private System.Windows.Forms.ColumnHeader ColModel;
		private System.Windows.Forms.ColumnHeader ColMaxStorage;
		private System.Windows.Forms.ColumnHeader ColMaxCart;
		private System.Windows.Forms.ContextMenu MyPopupMenu;
		private System.Windows.Forms.MenuItem MenuItemNew;
		private System.Windows.Forms.MenuItem MenuItemCopy;
		private System.Windows.Forms.MenuItem MenuItemDelete;
		private System.Windows.Forms.LinkLabel lnkSaveProject;
		private System.Windows.Forms.Label lblSelectDescription;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.Button btnNext;
		/// <summary>
		/// Column 0 holds only the check box and empty text. Sub-items 1 to 5 hold Name, Type,
		/// Model, MaxStorage and MaxCartridge, and UpdateProject reads them by those positions, so
		/// reordering the columns changes what is written back.
		/// </summary>
		private System.Windows.Forms.ListView lstViewExternalTape;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region windows code

		public ExternalTapeForm()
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
			base.Dispose( disposing );
		}		

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
	        private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExternalTapeForm));
			this.ButtonPanel = new System.Windows.Forms.Panel();
			this.lnkSaveProject = new System.Windows.Forms.LinkLabel();
			this.btnDelete = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.Back = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.Title = new System.Windows.Forms.Label();
			this.lstViewExternalTape = new System.Windows.Forms.ListView();
			this.ColSelect = new System.Windows.Forms.ColumnHeader();
			this.ColName = new System.Windows.Forms.ColumnHeader();
			this.ColType = new System.Windows.Forms.ColumnHeader();
			this.ColModel = new System.Windows.Forms.ColumnHeader();
			this.ColMaxStorage = new System.Windows.Forms.ColumnHeader();
			this.ColMaxCart = new System.Windows.Forms.ColumnHeader();
			this.MyPopupMenu = new System.Windows.Forms.ContextMenu();
			this.MenuItemNew = new System.Windows.Forms.MenuItem();
			this.MenuItemCopy = new System.Windows.Forms.MenuItem();
			this.MenuItemDelete = new System.Windows.Forms.MenuItem();
			this.lblSelectDescription = new System.Windows.Forms.Label();
			this.ButtonPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// ButtonPanel
			// 
			this.ButtonPanel.Controls.Add(this.lnkSaveProject);
			this.ButtonPanel.Controls.Add(this.btnDelete);
			this.ButtonPanel.Controls.Add(this.btnNew);
			this.ButtonPanel.Controls.Add(this.btnCopy);
			this.ButtonPanel.Controls.Add(this.Back);
			this.ButtonPanel.Controls.Add(this.btnNext);
			this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
			this.ButtonPanel.Name = "ButtonPanel";
			this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
			this.ButtonPanel.TabIndex = 1;
			// 
			// lnkSaveProject
			// 
			this.lnkSaveProject.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lnkSaveProject.Location = new System.Drawing.Point(8, 8);
			this.lnkSaveProject.Name = "lnkSaveProject";
			this.lnkSaveProject.Size = new System.Drawing.Size(80, 16);
			this.lnkSaveProject.TabIndex = 6;
			this.lnkSaveProject.TabStop = true;
			this.lnkSaveProject.Text = "Save Project";
			this.lnkSaveProject.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lnkSaveProject.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkSaveProject_LinkClicked);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.Location = new System.Drawing.Point(338, 8);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(75, 24);
			this.btnDelete.TabIndex = 5;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.Delete_Click);
			// 
			// btnNew
			// 
			this.btnNew.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnNew.BackColor = System.Drawing.SystemColors.Control;
			this.btnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnNew.Location = new System.Drawing.Point(178, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(75, 24);
			this.btnNew.TabIndex = 3;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.New_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.btnCopy.BackColor = System.Drawing.SystemColors.Control;
			this.btnCopy.Location = new System.Drawing.Point(258, 8);
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.Size = new System.Drawing.Size(75, 24);
			this.btnCopy.TabIndex = 4;
			this.btnCopy.Text = "Copy";
			this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
			// 
			// Back
			// 
			this.Back.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Back.BackColor = System.Drawing.SystemColors.Control;
			this.Back.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Back.Location = new System.Drawing.Point(99, 8);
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
			// Title
			// 
			this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Title.BackColor = System.Drawing.Color.Teal;
			this.Title.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((Byte)(0)));
			this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.Title.Location = new System.Drawing.Point(0, 16);
			this.Title.Name = "Title";
			this.Title.Size = new System.Drawing.Size(592, 23);
			this.Title.TabIndex = 2;
			this.Title.Text = "External Tape";
			this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lstViewExternalTape
			// 
			this.lstViewExternalTape.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lstViewExternalTape.CheckBoxes = true;
			this.lstViewExternalTape.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																									  this.ColSelect,
																									  this.ColName,
																									  this.ColType,
																									  this.ColModel,
																									  this.ColMaxStorage,
																									  this.ColMaxCart});
			this.lstViewExternalTape.ContextMenu = this.MyPopupMenu;
			this.lstViewExternalTape.FullRowSelect = true;
			this.lstViewExternalTape.Location = new System.Drawing.Point(8, 56);
			this.lstViewExternalTape.MultiSelect = false;
			this.lstViewExternalTape.Name = "lstViewExternalTape";
			this.lstViewExternalTape.Size = new System.Drawing.Size(576, 352);
			this.lstViewExternalTape.TabIndex = 0;
			this.lstViewExternalTape.View = System.Windows.Forms.View.Details;
			// 
			// ColSelect
			// 
			this.ColSelect.Text = "Select";
			// 
			// ColName
			// 
			this.ColName.Text = "Name";
			this.ColName.Width = 100;
			// 
			// ColType
			// 
			this.ColType.Text = "Type";
			this.ColType.Width = 133;
			// 
			// ColModel
			// 
			this.ColModel.Text = "Model";
			this.ColModel.Width = 80;
			// 
			// ColMaxStorage
			// 
			this.ColMaxStorage.Text = "Max Storage";
			this.ColMaxStorage.Width = 80;
			// 
			// ColMaxCart
			// 
			this.ColMaxCart.Text = "Max Cart.";
			this.ColMaxCart.Width = 92;
			// 
			// MyPopupMenu
			// 
			this.MyPopupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.MenuItemNew,
																						 this.MenuItemCopy,
																						 this.MenuItemDelete});
			// 
			// MenuItemNew
			// 
			this.MenuItemNew.Index = 0;
			this.MenuItemNew.Text = "&New";
			this.MenuItemNew.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// MenuItemCopy
			// 
			this.MenuItemCopy.Index = 1;
			this.MenuItemCopy.Text = "Cop&y";
			this.MenuItemCopy.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// MenuItemDelete
			// 
			this.MenuItemDelete.Index = 2;
			this.MenuItemDelete.Text = "&Delete";
			this.MenuItemDelete.Click += new System.EventHandler(this.PopupMenuItemHandler);
			// 
			// lblSelectDescription
			// 
			this.lblSelectDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblSelectDescription.Location = new System.Drawing.Point(0, 418);
			this.lblSelectDescription.Name = "lblSelectDescription";
			this.lblSelectDescription.Size = new System.Drawing.Size(568, 23);
			this.lblSelectDescription.TabIndex = 26;
			this.lblSelectDescription.Text = "Use the select check box to copy or delete external tapes";
			this.lblSelectDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ExternalTapeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(592, 492);
			this.ControlBox = false;
			this.Controls.Add(this.lblSelectDescription);
			this.Controls.Add(this.lstViewExternalTape);
			this.Controls.Add(this.Title);
			this.Controls.Add(this.ButtonPanel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ExternalTapeForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.ExternalTapeForm_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ExternalTapeForm_HelpRequested);
			this.ButtonPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#endregion

		#region Button_Events
		/// <summary>
		/// Moves forward after saving the rows into the screen's list.
		/// </summary>
		private void Next_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Runs before CallUILogic so the UI logic sees the rows as shown. UpdateProject
				// catches its own exceptions, so this method goes on even if a row failed to
				// convert; the list then holds only the rows before that one.
				UpdateProject();
				LannoriaForm parentForm = (LannoriaForm)MdiParent;		


				parentForm.Params.CurrentScreen = EnumScreens.ExternalTapeSummaryScreen;
				parentForm.Params.Operation = EnumOperations.OPR_NEXT;
				
				// The null check comes after Params has been changed, so an early return leaves
				// CurrentScreen and Operation set without CallUILogic running.
				ExternalTapeSummaryScreen extTapesummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(extTapesummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}

				// Both node ids are emptied, so the operation is not tied to a tree node.
				parentForm.Params.ParentNodeid = String.Empty;
                string param1 = String.Empty;
                parentForm.Params.NodeID = param1;

				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Same sequence as Next_Click, with OPR_BACK as the operation.
		/// </summary>
		private void Back_Click(object sender, System.EventArgs e)
		{
			try
			{
				UpdateProject();
				LannoriaForm parentForm = (LannoriaForm)MdiParent;		


				parentForm.Params.CurrentScreen = EnumScreens.ExternalTapeSummaryScreen;
				parentForm.Params.Operation = EnumOperations.OPR_BACK;
				
				ExternalTapeSummaryScreen extTapesummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(extTapesummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}
				
				parentForm.Params.ParentNodeid = String.Empty;
                string param1 = String.Empty;
                parentForm.Params.NodeID = param1;
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// No row is added here. The form only saves the rows, sets OPR_NEW and calls CallUILogic.
		/// </summary>
		private void New_Click(object sender, System.EventArgs e)
		{
			try
			{
                
				UpdateProject();
				LannoriaForm parentForm = (LannoriaForm)MdiParent;		


				parentForm.Params.CurrentScreen = EnumScreens.ExternalTapeSummaryScreen;
				parentForm.Params.Operation = EnumOperations.OPR_NEW;
				
				ExternalTapeSummaryScreen repSummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(repSummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}

				parentForm.Params.ParentNodeid = String.Empty;
                string param1 = String.Empty;
                parentForm.Params.NodeID = param1;
				parentForm.CallUILogic();

			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Accepts exactly one checked row. It does not call UpdateProject, so the flag is set on
		/// the list entries as they were last loaded or saved.
		/// </summary>
		private void Copy_Click(object sender, System.EventArgs e)
		{
			try
			{
				ExternalTapeSummaryScreen extTapesummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(extTapesummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}

				int noOfChecked = this.lstViewExternalTape.CheckedIndices.Count;

				// Zero checked rows shows one message and more than one shows another. Either way
				// nothing is flagged and the UI logic is not called.
				if ( noOfChecked <= 0 )
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
					return;
				}
				if ( noOfChecked > 1 )
				{
					MessageBox.Show(GlobalDefinition.ERR_EXT_TAPE_SCREEN_COPY);
					return;
				}

				// Runs once here, because noOfChecked must be 1. For example, with four rows and
				// row 2 checked, CheckedIndices is [2] and extTapeInfoList[2].IsSelected becomes
				// true.
				for(int i=0; i<noOfChecked; i++)
				{
					int cntrsel = this.lstViewExternalTape.CheckedIndices[i];
					((Lannoria.UILogic.Screens.Control.UIData.ComplexData.ExternalTapeInfo)(extTapesummaryScreen.ctrllstExternalTapeInfoList.UiData.extTapeInfoList[cntrsel])).IsSelected = true;
				}

				LannoriaForm parentForm = (LannoriaForm)MdiParent;		


				parentForm.Params.CurrentScreen = EnumScreens.ExternalTapeSummaryScreen;
				parentForm.Params.Operation = EnumOperations.OPR_COPY;

				parentForm.Params.ParentNodeid = String.Empty;
				string param1 = String.Empty;
				parentForm.Params.NodeID = param1;
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Flags every checked row, then requests OPR_DELETE. For example, with rows 0 and 3
		/// checked, entries 0 and 3 both get IsSelected set before CallUILogic.
		/// </summary>
		private void Delete_Click(object sender, System.EventArgs e)
		{
			try
			{
				ExternalTapeSummaryScreen extTapesummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(extTapesummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}

				int noOfChecked = this.lstViewExternalTape.CheckedIndices.Count;
				if ( noOfChecked <= 0 )
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE1);
				}

				for(int i=0; i<noOfChecked; i++)
				{
					int cntrsel = this.lstViewExternalTape.CheckedIndices[i];
					((Lannoria.UILogic.Screens.Control.UIData.ComplexData.ExternalTapeInfo)(extTapesummaryScreen.ctrllstExternalTapeInfoList.UiData.extTapeInfoList[cntrsel])).IsSelected = true;
				}

				LannoriaForm parentForm = (LannoriaForm)MdiParent;

				parentForm.Params.CurrentScreen = EnumScreens.ExternalTapeSummaryScreen;
				parentForm.Params.Operation = EnumOperations.OPR_DELETE;
				
				parentForm.Params.ParentNodeid = String.Empty;
                string param1 = String.Empty;
                parentForm.Params.NodeID = param1;
				parentForm.CallUILogic();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		#endregion

		/// <summary>
		/// Unlike the other handlers, this one has no try block, so an exception from the cast or
		/// from SaveProject is not caught here.
		/// </summary>
		private void lnkSaveProject_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			LannoriaForm parentForm = (LannoriaForm)MdiParent;		
			parentForm.SaveProject(0);		
		}

		/// <summary>
		/// Context-menu items reuse the button handlers, chosen by comparing the sender with each
		/// menu item. Each handler catches its own exceptions, so this outer catch covers little.
		/// </summary>
		private void PopupMenuItemHandler(object sender, System.EventArgs e)
		{
			try
			{
				if(sender == this.MenuItemNew)
				{
					New_Click(sender, e);
				}
				else if(sender == this.MenuItemCopy)
				{
				  Copy_Click(sender,e);
				}
				else if(sender == this.MenuItemDelete)
				{
					Delete_Click(sender, e);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		#region Form_Events
		/// <summary>
		/// Layout is suspended while the title and window state change, then resumed.
		/// </summary>
		private void ExternalTapeForm_Load(object sender, System.EventArgs e)
		{
			try
			{
				this.SuspendLayout();

				LannoriaForm parentForm = (LannoriaForm)MdiParent;		
				// The title starts as the parent's selected tree node text; LoadControlData later
				// passes it through formatTitle.
				this.Title.Text = parentForm.GetSelectedTreeNode();

				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.MaximizeBox = false;
				this.MinimizeBox = false;
				this.ResumeLayout();
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}
		#endregion

		#region Methods

		/// <summary>
		/// Applies the list control's UI state from the summary screen to the list view through the
		/// base class's EnableState.
		/// </summary>
		internal override void LoadControlState()
		{
			try
			{
				ExternalTapeSummaryScreen extTapesummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(extTapesummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}
				EnableState(lstViewExternalTape, extTapesummaryScreen.ctrllstExternalTapeInfoList.uiState.state);		
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Rebuilds the rows from the screen's list. Clearing happens only inside the format check,
		/// so with another format the old rows stay. SetControlsState still runs in that case.
		/// </summary>
		internal override void LoadControlData()
		{
			try
			{
				this.Title = formatTitle(this.Title);
				ExternalTapeSummaryScreen extTapesummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(extTapesummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}

				if ( extTapesummaryScreen.ctrllstExternalTapeInfoList.UiData.format == EnumDataFormat.DF_EXTERNALTAPEINFO )
				{
					this.lstViewExternalTape.Items.Clear();

					foreach ( Lannoria.UILogic.Screens.Control.UIData.ComplexData.ExternalTapeInfo extTapeinfotolistView in extTapesummaryScreen.ctrllstExternalTapeInfoList.UiData.extTapeInfoList )
					{						
						// The first cell is empty because column 0 shows only the check box. New
						// items start unchecked, so a reload drops any checks.
						String[] row = { "", extTapeinfotolistView.Name.ToString(),
										 extTapeinfotolistView.Type.ToString(), 
										 extTapeinfotolistView.Model.ToString(), extTapeinfotolistView.MaxStorage.ToString(),
									     extTapeinfotolistView.MaxCartridge.ToString() };

						// Passes 0 as the image index.
						ListViewItem lvi = new ListViewItem(row, 0);
						lstViewExternalTape.Items.Add(lvi);
					}

				}

				SetControlsState(this.lstViewExternalTape, this.btnCopy, this.btnDelete, this.btnNext);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}

		/// <summary>
		/// Replaces every entry of the screen's list with a new ExternalTapeInfo built from one
		/// row. Any field not shown in a column, IsSelected included, takes whatever a new instance
		/// holds.
		/// </summary>
		private void UpdateProject()
		{
			try
			{
				ExternalTapeSummaryScreen extTapesummaryScreen = (ExternalTapeSummaryScreen)Helper.uiScreen;
				if(extTapesummaryScreen == null)
				{
					MessageBox.Show(GlobalDefinition.ERR_MESSAGE12);
					return;
				}
				if ( extTapesummaryScreen.ctrllstExternalTapeInfoList.UiData.format == EnumDataFormat.DF_EXTERNALTAPEINFO )
				{
					// Clearing first means the list ends with exactly one entry per row, in row
					// order, when every row converts.
					extTapesummaryScreen.ctrllstExternalTapeInfoList.UiData.extTapeInfoList.Clear();
					
					for(int i=0; i < this.lstViewExternalTape.Items.Count; i++ )
					{
						Lannoria.UILogic.Screens.Control.UIData.ComplexData.ExternalTapeInfo extTapeInfoonlistView = new Lannoria.UILogic.Screens.Control.UIData.ComplexData.ExternalTapeInfo();

						extTapeInfoonlistView.Name = this.lstViewExternalTape.Items[i].SubItems[1].Text.ToString();
						extTapeInfoonlistView.Type = this.lstViewExternalTape.Items[i].SubItems[2].Text.ToString();
						extTapeInfoonlistView.Model = this.lstViewExternalTape.Items[i].SubItems[3].Text.ToString();
						// The numbers make a round trip through text, written by ToString in
						// LoadControlData and parsed here, both using the current culture. Text
						// such as an empty cell throws FormatException, which the catch below
						// shows in a message.
						extTapeInfoonlistView.MaxStorage = Convert.ToSingle(this.lstViewExternalTape.Items[i].SubItems[4].Text);
						extTapeInfoonlistView.MaxCartridge = Convert.ToInt32(this.lstViewExternalTape.Items[i].SubItems[5].Text);

						extTapesummaryScreen.ctrllstExternalTapeInfoList.UiData.extTapeInfoList.Add(extTapeInfoonlistView);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Message : " + ex.Message, "Error Message");
			}
		}
		#endregion

		/// <summary>
		/// F1 on this form opens the External_Tape topic of the application's help file.
		/// </summary>
		private void ExternalTapeForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
		{
			Help.ShowHelp(this,GlobalDefinition.HELP_FILE,HelpNavigator.Topic,"External_Tape.htm" );			
		}
		
	}
}
