/*
 * Shows one recommended solution that the UI logic layer produced, as a maximized child page
 * inside the MDI parent. LoadControlData reads the current SolutionScreen from Helper.uiScreen and
 * copies each field into a value label or picture visibility. It copies a field only when the
 * field's UiData format matches the expected type, so a field of another format keeps the
 * designer's sample text. Back and Next both write this screen's identity and the chosen operation
 * into the parent LannoriaForm's Params and then call its CallUILogic, leaving page changes to the
 * parent. Each handler catches its own exceptions and shows them in a message box instead of
 * letting them propagate.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using Lannoria.UILogic;
using Lannoria.UILogic.Screens;

namespace WinForm
{
    /// <summary>
    /// Wizard page that shows one recommended solution and passes Back and Next to the parent
    /// LannoriaForm.
    /// </summary>
    public class SolutionForm : LannoriaBaseForm
    {
        private System.Windows.Forms.Panel ButtonPanel;
        private System.Windows.Forms.Label Title;
        private System.Windows.Forms.Label lblDescription;
        /// <summary>
        /// Caption labels sit at x 104 and their value labels, named with a Description suffix, sit
        /// at x 256 on the same row; LoadControlData only ever changes the value side.
        /// </summary>
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblReference;
        private System.Windows.Forms.Label lblRelevance;
        private System.Windows.Forms.Label lblNameDescription;
        private System.Windows.Forms.Label lblSolutionDescription;
        private System.Windows.Forms.Label lblReferenceDescription;
        private System.Windows.Forms.Label lblRelevanceDescription;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblNumTapesDescription;
        private System.Windows.Forms.Label lblNumTapes;
        private System.Windows.Forms.Label lblNumDrivesDescription;
        private System.Windows.Forms.Label lblNumDrives;
        private System.Windows.Forms.Label lblOBDRSUpport;
        private System.Windows.Forms.Label lblOBDRSupportDescription;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.PictureBox pctBoxOBDR;
        /// <summary>
        /// The backup time labels start hidden in the designer; LoadControlData fills their text
        /// without changing Visible.
        /// </summary>
        private System.Windows.Forms.Label lblMinBackupTime;
        private System.Windows.Forms.Label lblMaxBackupTime;
        private System.Windows.Forms.Label lblMinBackupTimeDescription;
        private System.Windows.Forms.Label lblMaxBackupTimeDescription;
        private System.Windows.Forms.Label lblISV;
        private System.Windows.Forms.PictureBox pctBoxISV;
        private System.Windows.Forms.PictureBox pictBoxISV;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls with their sample values; real data arrives later through the
        /// LoadControlData override.
        /// </summary>
        public SolutionForm()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true on an explicit Dispose call, the only case in which the designer
            // container and its components are released here.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SolutionForm));
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.Title = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.lblReference = new System.Windows.Forms.Label();
            this.lblRelevance = new System.Windows.Forms.Label();
            this.lblSolutionDescription = new System.Windows.Forms.Label();
            this.lblNameDescription = new System.Windows.Forms.Label();
            this.lblReferenceDescription = new System.Windows.Forms.Label();
            this.lblRelevanceDescription = new System.Windows.Forms.Label();
            this.lblNumTapesDescription = new System.Windows.Forms.Label();
            this.lblNumTapes = new System.Windows.Forms.Label();
            this.lblNumDrivesDescription = new System.Windows.Forms.Label();
            this.lblNumDrives = new System.Windows.Forms.Label();
            this.lblOBDRSupportDescription = new System.Windows.Forms.Label();
            this.lblOBDRSUpport = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.pctBoxOBDR = new System.Windows.Forms.PictureBox();
            this.lblMinBackupTime = new System.Windows.Forms.Label();
            this.lblMinBackupTimeDescription = new System.Windows.Forms.Label();
            this.lblMaxBackupTime = new System.Windows.Forms.Label();
            this.lblMaxBackupTimeDescription = new System.Windows.Forms.Label();
            this.lblISV = new System.Windows.Forms.Label();
            this.pctBoxISV = new System.Windows.Forms.PictureBox();
            this.pictBoxISV = new System.Windows.Forms.PictureBox();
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
            this.ButtonPanel.TabIndex = 12;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnBack.Location = new System.Drawing.Point(338, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 24);
            this.btnBack.TabIndex = 0;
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
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "Next >>";
            this.btnNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // Title
            // 
            this.Title.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Title.BackColor = System.Drawing.Color.Teal;
            this.Title.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Title.Location = new System.Drawing.Point(0, 16);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(592, 23);
            this.Title.TabIndex = 13;
            this.Title.Text = "Solution";
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDescription
            // 
            this.lblDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDescription.BackColor = System.Drawing.Color.White;
            this.lblDescription.Location = new System.Drawing.Point(104, 122);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(136, 16);
            this.lblDescription.TabIndex = 17;
            this.lblDescription.Text = "Description";
            this.lblDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblName.BackColor = System.Drawing.Color.White;
            this.lblName.Location = new System.Drawing.Point(104, 90);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(136, 16);
            this.lblName.TabIndex = 16;
            this.lblName.Text = "Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReference
            // 
            this.lblReference.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblReference.BackColor = System.Drawing.Color.White;
            this.lblReference.Location = new System.Drawing.Point(104, 376);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new System.Drawing.Size(136, 16);
            this.lblReference.TabIndex = 21;
            this.lblReference.Text = "Reference";
            this.lblReference.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReference.Visible = false;
            // 
            // lblRelevance
            // 
            this.lblRelevance.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRelevance.BackColor = System.Drawing.Color.White;
            this.lblRelevance.Location = new System.Drawing.Point(104, 170);
            this.lblRelevance.Name = "lblRelevance";
            this.lblRelevance.Size = new System.Drawing.Size(136, 16);
            this.lblRelevance.TabIndex = 20;
            this.lblRelevance.Text = "Relevance";
            this.lblRelevance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSolutionDescription
            // 
            this.lblSolutionDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSolutionDescription.BackColor = System.Drawing.Color.White;
            this.lblSolutionDescription.Location = new System.Drawing.Point(256, 122);
            this.lblSolutionDescription.Name = "lblSolutionDescription";
            this.lblSolutionDescription.Size = new System.Drawing.Size(304, 32);
            this.lblSolutionDescription.TabIndex = 23;
            this.lblSolutionDescription.Text = "SAN base solution, optimized for cost and performance, Ultrium 460 autoloader";
            this.lblSolutionDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNameDescription
            // 
            this.lblNameDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNameDescription.BackColor = System.Drawing.Color.White;
            this.lblNameDescription.Location = new System.Drawing.Point(256, 90);
            this.lblNameDescription.Name = "lblNameDescription";
            this.lblNameDescription.Size = new System.Drawing.Size(304, 16);
            this.lblNameDescription.TabIndex = 24;
            this.lblNameDescription.Text = "Solution1";
            this.lblNameDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblReferenceDescription
            // 
            this.lblReferenceDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblReferenceDescription.BackColor = System.Drawing.Color.White;
            this.lblReferenceDescription.Location = new System.Drawing.Point(256, 376);
            this.lblReferenceDescription.Name = "lblReferenceDescription";
            this.lblReferenceDescription.Size = new System.Drawing.Size(136, 16);
            this.lblReferenceDescription.TabIndex = 25;
            this.lblReferenceDescription.Text = "NSDVSU1000120041100";
            this.lblReferenceDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblReferenceDescription.Visible = false;
            // 
            // lblRelevanceDescription
            // 
            this.lblRelevanceDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblRelevanceDescription.BackColor = System.Drawing.Color.White;
            this.lblRelevanceDescription.Location = new System.Drawing.Point(256, 170);
            this.lblRelevanceDescription.Name = "lblRelevanceDescription";
            this.lblRelevanceDescription.Size = new System.Drawing.Size(136, 16);
            this.lblRelevanceDescription.TabIndex = 26;
            this.lblRelevanceDescription.Text = "100%";
            this.lblRelevanceDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumTapesDescription
            // 
            this.lblNumTapesDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNumTapesDescription.BackColor = System.Drawing.Color.White;
            this.lblNumTapesDescription.Location = new System.Drawing.Point(256, 208);
            this.lblNumTapesDescription.Name = "lblNumTapesDescription";
            this.lblNumTapesDescription.Size = new System.Drawing.Size(136, 16);
            this.lblNumTapesDescription.TabIndex = 28;
            this.lblNumTapesDescription.Text = "1";
            this.lblNumTapesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumTapes
            // 
            this.lblNumTapes.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNumTapes.BackColor = System.Drawing.Color.White;
            this.lblNumTapes.Location = new System.Drawing.Point(104, 208);
            this.lblNumTapes.Name = "lblNumTapes";
            this.lblNumTapes.Size = new System.Drawing.Size(136, 16);
            this.lblNumTapes.TabIndex = 27;
            this.lblNumTapes.Text = "Number of Media";
            this.lblNumTapes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumDrivesDescription
            // 
            this.lblNumDrivesDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNumDrivesDescription.BackColor = System.Drawing.Color.White;
            this.lblNumDrivesDescription.Location = new System.Drawing.Point(256, 240);
            this.lblNumDrivesDescription.Name = "lblNumDrivesDescription";
            this.lblNumDrivesDescription.Size = new System.Drawing.Size(136, 16);
            this.lblNumDrivesDescription.TabIndex = 30;
            this.lblNumDrivesDescription.Text = "2";
            this.lblNumDrivesDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblNumDrives
            // 
            this.lblNumDrives.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNumDrives.BackColor = System.Drawing.Color.White;
            this.lblNumDrives.Location = new System.Drawing.Point(104, 240);
            this.lblNumDrives.Name = "lblNumDrives";
            this.lblNumDrives.Size = new System.Drawing.Size(136, 16);
            this.lblNumDrives.TabIndex = 29;
            this.lblNumDrives.Text = "Number of Drives";
            this.lblNumDrives.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOBDRSupportDescription
            // 
            this.lblOBDRSupportDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOBDRSupportDescription.BackColor = System.Drawing.Color.White;
            this.lblOBDRSupportDescription.Location = new System.Drawing.Point(296, 272);
            this.lblOBDRSupportDescription.Name = "lblOBDRSupportDescription";
            this.lblOBDRSupportDescription.Size = new System.Drawing.Size(40, 16);
            this.lblOBDRSupportDescription.TabIndex = 32;
            this.lblOBDRSupportDescription.Text = "OBDR";
            this.lblOBDRSupportDescription.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOBDRSupportDescription.Visible = false;
            // 
            // lblOBDRSUpport
            // 
            this.lblOBDRSUpport.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblOBDRSUpport.BackColor = System.Drawing.Color.White;
            this.lblOBDRSUpport.Location = new System.Drawing.Point(104, 272);
            this.lblOBDRSUpport.Name = "lblOBDRSUpport";
            this.lblOBDRSUpport.Size = new System.Drawing.Size(136, 16);
            this.lblOBDRSUpport.TabIndex = 31;
            this.lblOBDRSUpport.Text = "OBDR Support";
            this.lblOBDRSUpport.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // linkLabel1
            // 
            this.linkLabel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.linkLabel1.Location = new System.Drawing.Point(104, 432);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(208, 16);
            this.linkLabel1.TabIndex = 34;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "OBDR: One Button Disaster Recovery";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // pctBoxOBDR
            // 
            this.pctBoxOBDR.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctBoxOBDR.Image = ((System.Drawing.Image)(resources.GetObject("pctBoxOBDR.Image")));
            this.pctBoxOBDR.Location = new System.Drawing.Point(256, 272);
            this.pctBoxOBDR.Name = "pctBoxOBDR";
            this.pctBoxOBDR.Size = new System.Drawing.Size(24, 16);
            this.pctBoxOBDR.TabIndex = 35;
            this.pctBoxOBDR.TabStop = false;
            // 
            // lblMinBackupTime
            // 
            this.lblMinBackupTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMinBackupTime.Location = new System.Drawing.Point(448, 232);
            this.lblMinBackupTime.Name = "lblMinBackupTime";
            this.lblMinBackupTime.Size = new System.Drawing.Size(136, 16);
            this.lblMinBackupTime.TabIndex = 36;
            this.lblMinBackupTime.Text = "Minimum Backup Time";
            this.lblMinBackupTime.Visible = false;
            // 
            // lblMinBackupTimeDescription
            // 
            this.lblMinBackupTimeDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMinBackupTimeDescription.Location = new System.Drawing.Point(448, 256);
            this.lblMinBackupTimeDescription.Name = "lblMinBackupTimeDescription";
            this.lblMinBackupTimeDescription.Size = new System.Drawing.Size(136, 16);
            this.lblMinBackupTimeDescription.TabIndex = 37;
            this.lblMinBackupTimeDescription.Text = "0";
            this.lblMinBackupTimeDescription.Visible = false;
            // 
            // lblMaxBackupTime
            // 
            this.lblMaxBackupTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMaxBackupTime.Location = new System.Drawing.Point(104, 336);
            this.lblMaxBackupTime.Name = "lblMaxBackupTime";
            this.lblMaxBackupTime.Size = new System.Drawing.Size(136, 16);
            this.lblMaxBackupTime.TabIndex = 38;
            this.lblMaxBackupTime.Text = "Backup Window";
            this.lblMaxBackupTime.Visible = false;
            // 
            // lblMaxBackupTimeDescription
            // 
            this.lblMaxBackupTimeDescription.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMaxBackupTimeDescription.Location = new System.Drawing.Point(256, 336);
            this.lblMaxBackupTimeDescription.Name = "lblMaxBackupTimeDescription";
            this.lblMaxBackupTimeDescription.Size = new System.Drawing.Size(136, 16);
            this.lblMaxBackupTimeDescription.TabIndex = 39;
            this.lblMaxBackupTimeDescription.Text = "0";
            this.lblMaxBackupTimeDescription.Visible = false;
            // 
            // lblISV
            // 
            this.lblISV.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblISV.Location = new System.Drawing.Point(104, 304);
            this.lblISV.Name = "lblISV";
            this.lblISV.Size = new System.Drawing.Size(136, 16);
            this.lblISV.TabIndex = 40;
            this.lblISV.Text = "Qualified by ISV";
            this.lblISV.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pctBoxISV
            // 
            this.pctBoxISV.Location = new System.Drawing.Point(0, 0);
            this.pctBoxISV.Name = "pctBoxISV";
            this.pctBoxISV.TabIndex = 0;
            this.pctBoxISV.TabStop = false;
            // 
            // pictBoxISV
            // 
            this.pictBoxISV.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pictBoxISV.Image = ((System.Drawing.Image)(resources.GetObject("pictBoxISV.Image")));
            this.pictBoxISV.Location = new System.Drawing.Point(256, 304);
            this.pictBoxISV.Name = "pictBoxISV";
            this.pictBoxISV.Size = new System.Drawing.Size(24, 16);
            this.pictBoxISV.TabIndex = 41;
            this.pictBoxISV.TabStop = false;
            // 
            // SolutionForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 492);
            this.ControlBox = false;
            this.Controls.Add(this.pictBoxISV);
            this.Controls.Add(this.pctBoxISV);
            this.Controls.Add(this.lblISV);
            this.Controls.Add(this.lblMaxBackupTimeDescription);
            this.Controls.Add(this.lblMaxBackupTime);
            this.Controls.Add(this.lblMinBackupTimeDescription);
            this.Controls.Add(this.lblMinBackupTime);
            this.Controls.Add(this.pctBoxOBDR);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblOBDRSupportDescription);
            this.Controls.Add(this.lblOBDRSUpport);
            this.Controls.Add(this.lblNumDrivesDescription);
            this.Controls.Add(this.lblNumDrives);
            this.Controls.Add(this.lblNumTapesDescription);
            this.Controls.Add(this.lblNumTapes);
            this.Controls.Add(this.lblRelevanceDescription);
            this.Controls.Add(this.lblReferenceDescription);
            this.Controls.Add(this.lblNameDescription);
            this.Controls.Add(this.lblSolutionDescription);
            this.Controls.Add(this.lblReference);
            this.Controls.Add(this.lblRelevance);
            this.Controls.Add(this.lblDescription);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SolutionForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.SolutionForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.SolutionForm_HelpRequested);
            this.ButtonPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private void SolutionForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Layout is suspended so that maximizing and resetting the caption buttons cause a
                // single layout pass at ResumeLayout.
                SuspendLayout();
                WinForm.LannoriaForm f = (WinForm.LannoriaForm)this.MdiParent;
                this.WindowState = FormWindowState.Maximized;
                // The caption buttons are cleared again after the state change, keeping the
                // maximized child without minimize or maximize buttons.
                base.MaximizeBox = false;
                base.MinimizeBox = false;
                ResumeLayout();
            } 
            catch (Exception ex) 
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        /// <summary>
        /// Checks only that a screen object exists; a null Helper.uiScreen casts to null and shows
        /// ERR_MESSAGE24, while a screen of another type throws InvalidCastException into the
        /// catch.
        /// </summary>
        internal override void LoadControlState()
        {
            try
            {
                Lannoria.UILogic.Screens.SolutionScreen screen = (Lannoria.UILogic.Screens.SolutionScreen)Helper.uiScreen;

                if (screen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE24);
                    return;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }


        internal override void LoadControlData()
        {

            try 
            {
                //Gets screen
                Lannoria.UILogic.Screens.SolutionScreen screen = (Lannoria.UILogic.Screens.SolutionScreen)Helper.uiScreen;

                // A missing screen stops the load before any label is touched, so every label
                // keeps its previous text.
                if( screen == null)
                {
                    System.Windows.Forms.MessageBox.Show(GlobalDefinition.ERR_MESSAGE24);
                    return;
                }

                //Title
                this.Title.Text = screen.ctrltxtScreenTitle.UiData.stringData;
                // The label that formatTitle returns replaces the field, so later code works on
                // that returned label.
                this.Title = formatTitle(this.Title);

                //Solution Name
                if (screen.ctrllblSolutionName.UiData.format==EnumDataFormat.DF_STRING)
                {
                    // Example: if the solution name arrives with format DF_INT, this branch is
                    // skipped and the label still reads "Solution1".
                    lblNameDescription.Text = screen.ctrllblSolutionName.UiData.stringData.ToString();
                } 

                //Solution Description
                if(screen.ctrllblSolutionDescription.UiData.format==EnumDataFormat.DF_STRING)
                {
                    lblSolutionDescription.Text = screen.ctrllblSolutionDescription.UiData.stringData.ToString();
                }

                //Solution Relevance
                if(screen.ctrllblSolutionRelevance.UiData.format==EnumDataFormat.DF_STRING)
                {
                    lblRelevanceDescription.Text = screen.ctrllblSolutionRelevance.UiData.stringData.ToString();
                } 

                //Solution Number of Media
                if(screen.ctrllblSolutionNumTapes.UiData.format==EnumDataFormat.DF_INT)
                {
                    // The counts arrive as integers and are converted to text, so an intData of 2
                    // shows as "2".
                    lblNumTapesDescription.Text = screen.ctrllblSolutionNumTapes.UiData.intData.ToString();
                }

                //Solution Number of drives
                if(screen.ctrllblSolutionNumDrives.UiData.format==EnumDataFormat.DF_INT)
                {
                    lblNumDrivesDescription.Text = screen.ctrllblSolutionNumDrives.UiData.intData.ToString();
                }

                //OBDRSupport
                if(screen.ctrllblSolutionOBDRSupport.UiData.format==EnumDataFormat.DF_BOOL)
                {
                    // When the format is not DF_BOOL the picture's visibility is left as it was,
                    // which on first load is visible.
                    if(screen.ctrllblSolutionOBDRSupport.UiData.boolData==true)
                    {
                        pctBoxOBDR.Visible=true;
                    } 
                    else
                    {
                        pctBoxOBDR.Visible=false;
                    }
                }
				
                //ISVSupport
                if(screen.ctrllblSolutionISVSupport.UiData.format==EnumDataFormat.DF_BOOL)
                {
                    // Uses pictBoxISV, the picture placed beside the ISV caption at x 256, not
                    // pctBoxISV.
                    if(screen.ctrllblSolutionISVSupport.UiData.boolData==true)
                    {
                        pictBoxISV.Visible=true;
                    } 
                    else
                    {
                        pictBoxISV.Visible=false;
                    }
                }

                //MinimumBackupTime format=String
                if(screen.ctrllblSolutionMinBkupTime.UiData.format == EnumDataFormat.DF_STRING)
                {
                    // Both backup times arrive already formatted as strings and are copied
                    // unchanged.
                    lblMinBackupTimeDescription.Text = screen.ctrllblSolutionMinBkupTime.UiData.stringData.ToString();
                }

                //MaximumBackupTime format=String
                if(screen.ctrllblSolutionMaxBkupTime.UiData.format == EnumDataFormat.DF_STRING)
                {
                    lblMaxBackupTimeDescription.Text = screen.ctrllblSolutionMaxBkupTime.UiData.stringData.ToString();
                }
            } 
            catch (Exception ex) 
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        private void Back_Click(object sender, System.EventArgs e)
        {
            try
            {
                // If MdiParent is not a LannoriaForm the cast throws and the catch shows the error; a
                // null parent fails at the Params access.
                WinForm.LannoriaForm f = (WinForm.LannoriaForm)this.MdiParent;
                // Tells the parent which page raised the request so it can resolve where Back
                // leads from here.
                f.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.SolutionScreen;
                f.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_BACK; 

                // Back needs a loaded SolutionScreen; without one it reports ERR_MESSAGE24 and
                // never calls the parent, so the page does not change.
                Lannoria.UILogic.Screens.SolutionScreen screen = (Lannoria.UILogic.Screens.SolutionScreen)Helper.uiScreen;

                if (screen == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE24);
                    return;
                }

                // Both Params fields are written first, then CallUILogic hands control to the
                // parent.
                f.CallUILogic();
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        private void Next_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Unlike Back, Next does not check Helper.uiScreen before handing the request to
                // the parent.
                WinForm.LannoriaForm f = (WinForm.LannoriaForm)this.MdiParent;
                f.Params.CurrentScreen = Lannoria.UILogic.EnumScreens.SolutionScreen;
                f.Params.Operation = Lannoria.UILogic.EnumOperations.OPR_NEXT;
                f.CallUILogic(); 
            }
            catch(Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        private void SolutionForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // F1 opens the page's topic in the compiled help file named by
            // GlobalDefinition.HELP_FILE.
            Help.ShowHelp( this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Solutions_Main_Page.htm" );
        }

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Process.Start with a web address opens it in the system's default browser; a failure
            // here is not caught.
            System.Diagnostics.Process.Start("http://vendor.example/products/drs/index.html");
        }
    }
}
