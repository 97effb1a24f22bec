/*
 * Shows and edits one wizard page that collects recipient and issuer contact details for a
 * proposal, as a child window of a LannoriaForm MDI parent. The values live in a ProposalScreen
 * object taken from Helper.uiScreen. LoadControlState copies each field's enable state into the
 * text boxes, and LoadControlData copies the title and each string value in. UpdateProject copies
 * the edited text back out. Back, Next and Finish each set CurrentScreen and Operation on the
 * parent's Params and then call the parent's CallUILogic. Finish first checks the required fields
 * and the issuer phone and writes the edits back. Every handler here except the help handler
 * catches exceptions and shows the message in a box instead of letting them escape.
 */
using System;
using System.Windows.Forms;
using Lannoria.UILogic;
using Lannoria.UILogic.Screens;

namespace WinForm
{
    /// <summary>
    /// Summary description for ProposalForm.
    /// </summary>
    public class ProposalForm : LannoriaBaseForm
    {
        #region Local Variables

        /// <summary>
        /// Docked to the bottom of the form; it holds the prompt label and the Back, Next and
        /// Finish buttons.
        /// </summary>
        private System.Windows.Forms.Panel ButtonPanel;
        /// <summary>
        /// Its text is replaced from screen data in LoadControlData and is read in
        /// ProposalForm_Load to decide whether Next is enabled.
        /// </summary>
        private System.Windows.Forms.Label Title;
        /// <summary>
        /// Recipient and issuer group boxes use the same inner layout: labels at x 8 and text boxes
        /// at x 128, with rows 32 pixels apart from y 32 to y 320.
        /// </summary>
        private System.Windows.Forms.GroupBox gbRecipient;
        private System.Windows.Forms.Label lblRecipientName;
        private System.Windows.Forms.Label lblRecipientTitle;
        private System.Windows.Forms.Label lblRecipientCompany;
        private System.Windows.Forms.Label lblRecipientStreetAddress;
        private System.Windows.Forms.Label lblRecipientCity;
        private System.Windows.Forms.Label lblRecipientState;
        private System.Windows.Forms.Label lblRecipientZipCode;
        private System.Windows.Forms.Label lblRecipientPhone;
        private System.Windows.Forms.TextBox txtRecipientName;
        private System.Windows.Forms.TextBox txtRecipientTitle;
        private System.Windows.Forms.TextBox txtRecipientCompanyName;
        private System.Windows.Forms.TextBox txtRecipientStreetAddress;
        private System.Windows.Forms.TextBox txtRecipientCity;
        private System.Windows.Forms.TextBox txtRecipientState;
        private System.Windows.Forms.TextBox txtRecipientZipCode;
        private System.Windows.Forms.TextBox txtRecipientPhone;
        private System.Windows.Forms.GroupBox gbIssuer;
        private System.Windows.Forms.TextBox txtIssuerCity;
        private System.Windows.Forms.TextBox txtIssuerStreetAddress;
        private System.Windows.Forms.TextBox txtIssuerCompanyName;
        private System.Windows.Forms.TextBox txtIssuerTitle;
        private System.Windows.Forms.TextBox txtIssuerName;
        private System.Windows.Forms.Label lblIssuerPhone;
        private System.Windows.Forms.Label lblIssuerZipCode;
        private System.Windows.Forms.Label lblIssuerState;
        private System.Windows.Forms.Label lblIssuerCity;
        private System.Windows.Forms.Label lblIssuerStreetAddress;
        private System.Windows.Forms.Label lblIssuerCompanyName;
        private System.Windows.Forms.Label lblIssuerTitle;
        private System.Windows.Forms.Label lblIssuerName;
        private System.Windows.Forms.TextBox txtIssuerPhone;
        private System.Windows.Forms.TextBox txtIssuerZipCode;
        private System.Windows.Forms.TextBox txtIssuerState;
        /// <summary>
        /// In tab order Next comes first (TabIndex 1), then Back (3), then Finish (4).
        /// </summary>
        private Button btnBack;
        private Button btnNext;
        private Button btnFinish;
        private Label label1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #endregion

        #region Constructor

        /// <summary>
        /// InitializeComponent only builds the controls and wires the handlers; field values arrive
        /// later through LoadControlData.
        /// </summary>
        public ProposalForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container only when called with disposing true, and skips it while
        /// the container is null, before handing on to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Designer Generated Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProposalForm));
            this.ButtonPanel = new System.Windows.Forms.Panel();
            this.btnFinish = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.Title = new System.Windows.Forms.Label();
            this.gbRecipient = new System.Windows.Forms.GroupBox();
            this.txtRecipientPhone = new System.Windows.Forms.TextBox();
            this.txtRecipientZipCode = new System.Windows.Forms.TextBox();
            this.txtRecipientState = new System.Windows.Forms.TextBox();
            this.txtRecipientCity = new System.Windows.Forms.TextBox();
            this.txtRecipientStreetAddress = new System.Windows.Forms.TextBox();
            this.txtRecipientCompanyName = new System.Windows.Forms.TextBox();
            this.txtRecipientTitle = new System.Windows.Forms.TextBox();
            this.txtRecipientName = new System.Windows.Forms.TextBox();
            this.lblRecipientPhone = new System.Windows.Forms.Label();
            this.lblRecipientZipCode = new System.Windows.Forms.Label();
            this.lblRecipientState = new System.Windows.Forms.Label();
            this.lblRecipientCity = new System.Windows.Forms.Label();
            this.lblRecipientStreetAddress = new System.Windows.Forms.Label();
            this.lblRecipientCompany = new System.Windows.Forms.Label();
            this.lblRecipientTitle = new System.Windows.Forms.Label();
            this.lblRecipientName = new System.Windows.Forms.Label();
            this.gbIssuer = new System.Windows.Forms.GroupBox();
            this.txtIssuerPhone = new System.Windows.Forms.TextBox();
            this.txtIssuerZipCode = new System.Windows.Forms.TextBox();
            this.txtIssuerState = new System.Windows.Forms.TextBox();
            this.txtIssuerCity = new System.Windows.Forms.TextBox();
            this.txtIssuerStreetAddress = new System.Windows.Forms.TextBox();
            this.txtIssuerCompanyName = new System.Windows.Forms.TextBox();
            this.txtIssuerTitle = new System.Windows.Forms.TextBox();
            this.txtIssuerName = new System.Windows.Forms.TextBox();
            this.lblIssuerPhone = new System.Windows.Forms.Label();
            this.lblIssuerZipCode = new System.Windows.Forms.Label();
            this.lblIssuerState = new System.Windows.Forms.Label();
            this.lblIssuerCity = new System.Windows.Forms.Label();
            this.lblIssuerStreetAddress = new System.Windows.Forms.Label();
            this.lblIssuerCompanyName = new System.Windows.Forms.Label();
            this.lblIssuerTitle = new System.Windows.Forms.Label();
            this.lblIssuerName = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ButtonPanel.SuspendLayout();
            this.gbRecipient.SuspendLayout();
            this.gbIssuer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this.label1);
            this.ButtonPanel.Controls.Add(this.btnFinish);
            this.ButtonPanel.Controls.Add(this.btnBack);
            this.ButtonPanel.Controls.Add(this.btnNext);
            this.ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ButtonPanel.Location = new System.Drawing.Point(0, 452);
            this.ButtonPanel.Name = "ButtonPanel";
            this.ButtonPanel.Size = new System.Drawing.Size(592, 40);
            this.ButtonPanel.TabIndex = 25;
            // 
            // btnFinish
            // 
            this.btnFinish.Anchor = AnchorStyles.None;
            this.btnFinish.BackColor = System.Drawing.SystemColors.Control;
            this.btnFinish.Location = new System.Drawing.Point(400, 8);
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Size = new System.Drawing.Size(75, 24);
            this.btnFinish.TabIndex = 4;
            this.btnFinish.Text = "Finish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = AnchorStyles.None;
            this.btnBack.BackColor = System.Drawing.SystemColors.Control;
            this.btnBack.Location = new System.Drawing.Point(312, 8);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 24);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "<< Back";
            this.btnBack.Click += new System.EventHandler(this.Back_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = AnchorStyles.None;
            this.btnNext.BackColor = System.Drawing.SystemColors.Control;
            this.btnNext.Location = new System.Drawing.Point(488, 8);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 24);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >>";
            this.btnNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // Title
            // 
            this.Title.Anchor = AnchorStyles.None;
            this.Title.BackColor = System.Drawing.Color.Teal;
            this.Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Title.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.Title.Location = new System.Drawing.Point(-8, 25);
            this.Title.Name = "Title";
            this.Title.Size = new System.Drawing.Size(592, 23);
            this.Title.TabIndex = 26;
            this.Title.Text = "Proposal";
            this.Title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbRecipient
            // 
            this.gbRecipient.Anchor = AnchorStyles.None;
            this.gbRecipient.Controls.Add(this.txtRecipientPhone);
            this.gbRecipient.Controls.Add(this.txtRecipientZipCode);
            this.gbRecipient.Controls.Add(this.txtRecipientState);
            this.gbRecipient.Controls.Add(this.txtRecipientCity);
            this.gbRecipient.Controls.Add(this.txtRecipientStreetAddress);
            this.gbRecipient.Controls.Add(this.txtRecipientCompanyName);
            this.gbRecipient.Controls.Add(this.txtRecipientTitle);
            this.gbRecipient.Controls.Add(this.txtRecipientName);
            this.gbRecipient.Controls.Add(this.lblRecipientPhone);
            this.gbRecipient.Controls.Add(this.lblRecipientZipCode);
            this.gbRecipient.Controls.Add(this.lblRecipientState);
            this.gbRecipient.Controls.Add(this.lblRecipientCity);
            this.gbRecipient.Controls.Add(this.lblRecipientStreetAddress);
            this.gbRecipient.Controls.Add(this.lblRecipientCompany);
            this.gbRecipient.Controls.Add(this.lblRecipientTitle);
            this.gbRecipient.Controls.Add(this.lblRecipientName);
            this.gbRecipient.Location = new System.Drawing.Point(8, 66);
            this.gbRecipient.Name = "gbRecipient";
            this.gbRecipient.Size = new System.Drawing.Size(288, 368);
            this.gbRecipient.TabIndex = 27;
            this.gbRecipient.TabStop = false;
            this.gbRecipient.Text = "Recipient";
            // 
            // txtRecipientPhone
            // 
            this.txtRecipientPhone.Anchor = AnchorStyles.None;
            this.txtRecipientPhone.Location = new System.Drawing.Point(128, 320);
            this.txtRecipientPhone.Name = "txtRecipientPhone";
            this.txtRecipientPhone.Size = new System.Drawing.Size(136, 20);
            this.txtRecipientPhone.TabIndex = 15;
            this.txtRecipientPhone.Text = "";
            // 
            // txtRecipientZipCode
            // 
            this.txtRecipientZipCode.Anchor = AnchorStyles.None;
            this.txtRecipientZipCode.Location = new System.Drawing.Point(128, 288);
            this.txtRecipientZipCode.Name = "txtRecipientZipCode";
            this.txtRecipientZipCode.Size = new System.Drawing.Size(136, 20);
            this.txtRecipientZipCode.TabIndex = 14;
            this.txtRecipientZipCode.Text = "";
            // 
            // txtRecipientState
            // 
            this.txtRecipientState.Anchor = AnchorStyles.None;
            this.txtRecipientState.Location = new System.Drawing.Point(128, 256);
            this.txtRecipientState.Name = "txtRecipientState";
            this.txtRecipientState.Size = new System.Drawing.Size(136, 20);
            this.txtRecipientState.TabIndex = 13;
            this.txtRecipientState.Text = "";
            // 
            // txtRecipientCity
            // 
            this.txtRecipientCity.Anchor = AnchorStyles.None;
            this.txtRecipientCity.Location = new System.Drawing.Point(128, 224);
            this.txtRecipientCity.Name = "txtRecipientCity";
            this.txtRecipientCity.Size = new System.Drawing.Size(136, 20);
            this.txtRecipientCity.TabIndex = 12;
            this.txtRecipientCity.Text = "";
            // 
            // txtRecipientStreetAddress
            // 
            this.txtRecipientStreetAddress.Anchor = AnchorStyles.None;
            this.txtRecipientStreetAddress.Location = new System.Drawing.Point(128, 128);
            this.txtRecipientStreetAddress.Multiline = true;
            this.txtRecipientStreetAddress.Name = "txtRecipientStreetAddress";
            this.txtRecipientStreetAddress.Size = new System.Drawing.Size(136, 80);
            this.txtRecipientStreetAddress.TabIndex = 11;
            this.txtRecipientStreetAddress.Text = "";
            // 
            // txtRecipientCompanyName
            // 
            this.txtRecipientCompanyName.Anchor = AnchorStyles.None;
            this.txtRecipientCompanyName.Location = new System.Drawing.Point(128, 96);
            this.txtRecipientCompanyName.Name = "txtRecipientCompanyName";
            this.txtRecipientCompanyName.Size = new System.Drawing.Size(136, 20);
            this.txtRecipientCompanyName.TabIndex = 10;
            this.txtRecipientCompanyName.Text = "";
            // 
            // txtRecipientTitle
            // 
            this.txtRecipientTitle.Anchor = AnchorStyles.None;
            this.txtRecipientTitle.Location = new System.Drawing.Point(128, 64);
            this.txtRecipientTitle.Name = "txtRecipientTitle";
            this.txtRecipientTitle.Size = new System.Drawing.Size(136, 20);
            this.txtRecipientTitle.TabIndex = 9;
            this.txtRecipientTitle.Text = "";
            // 
            // txtRecipientName
            // 
            this.txtRecipientName.Anchor = AnchorStyles.None;
            this.txtRecipientName.Location = new System.Drawing.Point(128, 32);
            this.txtRecipientName.Name = "txtRecipientName";
            this.txtRecipientName.Size = new System.Drawing.Size(136, 20);
            this.txtRecipientName.TabIndex = 8;
            this.txtRecipientName.Text = "";
            // 
            // lblRecipientPhone
            // 
            this.lblRecipientPhone.Anchor = AnchorStyles.None;
            this.lblRecipientPhone.Location = new System.Drawing.Point(8, 320);
            this.lblRecipientPhone.Name = "lblRecipientPhone";
            this.lblRecipientPhone.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientPhone.TabIndex = 7;
            this.lblRecipientPhone.Text = "Phone";
            this.lblRecipientPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipientZipCode
            // 
            this.lblRecipientZipCode.Anchor = AnchorStyles.None;
            this.lblRecipientZipCode.Location = new System.Drawing.Point(8, 288);
            this.lblRecipientZipCode.Name = "lblRecipientZipCode";
            this.lblRecipientZipCode.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientZipCode.TabIndex = 6;
            this.lblRecipientZipCode.Text = "Zip Code";
            this.lblRecipientZipCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipientState
            // 
            this.lblRecipientState.Anchor = AnchorStyles.None;
            this.lblRecipientState.Location = new System.Drawing.Point(8, 256);
            this.lblRecipientState.Name = "lblRecipientState";
            this.lblRecipientState.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientState.TabIndex = 5;
            this.lblRecipientState.Text = "State";
            this.lblRecipientState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipientCity
            // 
            this.lblRecipientCity.Anchor = AnchorStyles.None;
            this.lblRecipientCity.Location = new System.Drawing.Point(8, 224);
            this.lblRecipientCity.Name = "lblRecipientCity";
            this.lblRecipientCity.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientCity.TabIndex = 4;
            this.lblRecipientCity.Text = "City";
            this.lblRecipientCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipientStreetAddress
            // 
            this.lblRecipientStreetAddress.Anchor = AnchorStyles.None;
            this.lblRecipientStreetAddress.Location = new System.Drawing.Point(8, 128);
            this.lblRecipientStreetAddress.Name = "lblRecipientStreetAddress";
            this.lblRecipientStreetAddress.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientStreetAddress.TabIndex = 3;
            this.lblRecipientStreetAddress.Text = "Street Address";
            this.lblRecipientStreetAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipientCompany
            // 
            this.lblRecipientCompany.Anchor = AnchorStyles.None;
            this.lblRecipientCompany.Location = new System.Drawing.Point(8, 96);
            this.lblRecipientCompany.Name = "lblRecipientCompany";
            this.lblRecipientCompany.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientCompany.TabIndex = 2;
            this.lblRecipientCompany.Text = "Company Name";
            this.lblRecipientCompany.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipientTitle
            // 
            this.lblRecipientTitle.Anchor = AnchorStyles.None;
            this.lblRecipientTitle.Location = new System.Drawing.Point(8, 64);
            this.lblRecipientTitle.Name = "lblRecipientTitle";
            this.lblRecipientTitle.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientTitle.TabIndex = 1;
            this.lblRecipientTitle.Text = "Title";
            this.lblRecipientTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRecipientName
            // 
            this.lblRecipientName.Anchor = AnchorStyles.None;
            this.lblRecipientName.Location = new System.Drawing.Point(8, 32);
            this.lblRecipientName.Name = "lblRecipientName";
            this.lblRecipientName.Size = new System.Drawing.Size(100, 16);
            this.lblRecipientName.TabIndex = 0;
            this.lblRecipientName.Text = "Contact Name";
            this.lblRecipientName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // gbIssuer
            // 
            this.gbIssuer.Anchor = AnchorStyles.None;
            this.gbIssuer.Controls.Add(this.txtIssuerPhone);
            this.gbIssuer.Controls.Add(this.txtIssuerZipCode);
            this.gbIssuer.Controls.Add(this.txtIssuerState);
            this.gbIssuer.Controls.Add(this.txtIssuerCity);
            this.gbIssuer.Controls.Add(this.txtIssuerStreetAddress);
            this.gbIssuer.Controls.Add(this.txtIssuerCompanyName);
            this.gbIssuer.Controls.Add(this.txtIssuerTitle);
            this.gbIssuer.Controls.Add(this.txtIssuerName);
            this.gbIssuer.Controls.Add(this.lblIssuerPhone);
            this.gbIssuer.Controls.Add(this.lblIssuerZipCode);
            this.gbIssuer.Controls.Add(this.lblIssuerState);
            this.gbIssuer.Controls.Add(this.lblIssuerCity);
            this.gbIssuer.Controls.Add(this.lblIssuerStreetAddress);
            this.gbIssuer.Controls.Add(this.lblIssuerCompanyName);
            this.gbIssuer.Controls.Add(this.lblIssuerTitle);
            this.gbIssuer.Controls.Add(this.lblIssuerName);
            this.gbIssuer.Location = new System.Drawing.Point(296, 66);
            this.gbIssuer.Name = "gbIssuer";
            this.gbIssuer.Size = new System.Drawing.Size(288, 368);
            this.gbIssuer.TabIndex = 28;
            this.gbIssuer.TabStop = false;
            this.gbIssuer.Text = "Issuer";
            // 
            // txtIssuerPhone
            // 
            this.txtIssuerPhone.Anchor = AnchorStyles.None;
            this.txtIssuerPhone.Location = new System.Drawing.Point(128, 320);
            this.txtIssuerPhone.Name = "txtIssuerPhone";
            this.txtIssuerPhone.Size = new System.Drawing.Size(136, 20);
            this.txtIssuerPhone.TabIndex = 15;
            this.txtIssuerPhone.Text = "";
            // 
            // txtIssuerZipCode
            // 
            this.txtIssuerZipCode.Anchor = AnchorStyles.None;
            this.txtIssuerZipCode.BackColor = System.Drawing.SystemColors.Window;
            this.txtIssuerZipCode.Location = new System.Drawing.Point(128, 288);
            this.txtIssuerZipCode.Name = "txtIssuerZipCode";
            this.txtIssuerZipCode.Size = new System.Drawing.Size(136, 20);
            this.txtIssuerZipCode.TabIndex = 14;
            this.txtIssuerZipCode.Text = "";
            // 
            // txtIssuerState
            // 
            this.txtIssuerState.Anchor = AnchorStyles.None;
            this.txtIssuerState.Location = new System.Drawing.Point(128, 256);
            this.txtIssuerState.Name = "txtIssuerState";
            this.txtIssuerState.Size = new System.Drawing.Size(136, 20);
            this.txtIssuerState.TabIndex = 13;
            this.txtIssuerState.Text = "";
            // 
            // txtIssuerCity
            // 
            this.txtIssuerCity.Anchor = AnchorStyles.None;
            this.txtIssuerCity.Location = new System.Drawing.Point(128, 224);
            this.txtIssuerCity.Name = "txtIssuerCity";
            this.txtIssuerCity.Size = new System.Drawing.Size(136, 20);
            this.txtIssuerCity.TabIndex = 12;
            this.txtIssuerCity.Text = "";
            // 
            // txtIssuerStreetAddress
            // 
            this.txtIssuerStreetAddress.Anchor = AnchorStyles.None;
            this.txtIssuerStreetAddress.Location = new System.Drawing.Point(128, 128);
            this.txtIssuerStreetAddress.Multiline = true;
            this.txtIssuerStreetAddress.Name = "txtIssuerStreetAddress";
            this.txtIssuerStreetAddress.Size = new System.Drawing.Size(136, 80);
            this.txtIssuerStreetAddress.TabIndex = 11;
            this.txtIssuerStreetAddress.Text = "";
            // 
            // txtIssuerCompanyName
            // 
            this.txtIssuerCompanyName.Anchor = AnchorStyles.None;
            this.txtIssuerCompanyName.Location = new System.Drawing.Point(128, 96);
            this.txtIssuerCompanyName.Name = "txtIssuerCompanyName";
            this.txtIssuerCompanyName.Size = new System.Drawing.Size(136, 20);
            this.txtIssuerCompanyName.TabIndex = 10;
            this.txtIssuerCompanyName.Text = "";
            // 
            // txtIssuerTitle
            // 
            this.txtIssuerTitle.Anchor = AnchorStyles.None;
            this.txtIssuerTitle.Location = new System.Drawing.Point(128, 64);
            this.txtIssuerTitle.Name = "txtIssuerTitle";
            this.txtIssuerTitle.Size = new System.Drawing.Size(136, 20);
            this.txtIssuerTitle.TabIndex = 9;
            this.txtIssuerTitle.Text = "";
            // 
            // txtIssuerName
            // 
            this.txtIssuerName.Anchor = AnchorStyles.None;
            this.txtIssuerName.Location = new System.Drawing.Point(128, 32);
            this.txtIssuerName.Name = "txtIssuerName";
            this.txtIssuerName.Size = new System.Drawing.Size(136, 20);
            this.txtIssuerName.TabIndex = 8;
            this.txtIssuerName.Text = "";
            // 
            // lblIssuerPhone
            // 
            this.lblIssuerPhone.Anchor = AnchorStyles.None;
            this.lblIssuerPhone.Location = new System.Drawing.Point(8, 320);
            this.lblIssuerPhone.Name = "lblIssuerPhone";
            this.lblIssuerPhone.Size = new System.Drawing.Size(100, 16);
            this.lblIssuerPhone.TabIndex = 7;
            this.lblIssuerPhone.Text = "Phone";
            this.lblIssuerPhone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssuerZipCode
            // 
            this.lblIssuerZipCode.Anchor = AnchorStyles.None;
            this.lblIssuerZipCode.AutoSize = true;
            this.lblIssuerZipCode.Location = new System.Drawing.Point(8, 288);
            this.lblIssuerZipCode.Name = "lblIssuerZipCode";
            this.lblIssuerZipCode.Size = new System.Drawing.Size(50, 16);
            this.lblIssuerZipCode.TabIndex = 6;
            this.lblIssuerZipCode.Text = "Zip Code";
            this.lblIssuerZipCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssuerState
            // 
            this.lblIssuerState.Anchor = AnchorStyles.None;
            this.lblIssuerState.Location = new System.Drawing.Point(8, 256);
            this.lblIssuerState.Name = "lblIssuerState";
            this.lblIssuerState.Size = new System.Drawing.Size(100, 16);
            this.lblIssuerState.TabIndex = 5;
            this.lblIssuerState.Text = "State";
            this.lblIssuerState.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssuerCity
            // 
            this.lblIssuerCity.Anchor = AnchorStyles.None;
            this.lblIssuerCity.Location = new System.Drawing.Point(8, 224);
            this.lblIssuerCity.Name = "lblIssuerCity";
            this.lblIssuerCity.Size = new System.Drawing.Size(100, 16);
            this.lblIssuerCity.TabIndex = 4;
            this.lblIssuerCity.Text = "City";
            this.lblIssuerCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssuerStreetAddress
            // 
            this.lblIssuerStreetAddress.Anchor = AnchorStyles.None;
            this.lblIssuerStreetAddress.Location = new System.Drawing.Point(8, 128);
            this.lblIssuerStreetAddress.Name = "lblIssuerStreetAddress";
            this.lblIssuerStreetAddress.Size = new System.Drawing.Size(100, 16);
            this.lblIssuerStreetAddress.TabIndex = 3;
            this.lblIssuerStreetAddress.Text = "Street Address";
            this.lblIssuerStreetAddress.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssuerCompanyName
            // 
            this.lblIssuerCompanyName.Anchor = AnchorStyles.None;
            this.lblIssuerCompanyName.Location = new System.Drawing.Point(8, 96);
            this.lblIssuerCompanyName.Name = "lblIssuerCompanyName";
            this.lblIssuerCompanyName.Size = new System.Drawing.Size(100, 16);
            this.lblIssuerCompanyName.TabIndex = 2;
            this.lblIssuerCompanyName.Text = "Company Name";
            this.lblIssuerCompanyName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssuerTitle
            // 
            this.lblIssuerTitle.Anchor = AnchorStyles.None;
            this.lblIssuerTitle.Location = new System.Drawing.Point(8, 64);
            this.lblIssuerTitle.Name = "lblIssuerTitle";
            this.lblIssuerTitle.Size = new System.Drawing.Size(100, 16);
            this.lblIssuerTitle.TabIndex = 1;
            this.lblIssuerTitle.Text = "Title";
            this.lblIssuerTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIssuerName
            // 
            this.lblIssuerName.Anchor = AnchorStyles.None;
            this.lblIssuerName.Location = new System.Drawing.Point(8, 32);
            this.lblIssuerName.Name = "lblIssuerName";
            this.lblIssuerName.Size = new System.Drawing.Size(100, 16);
            this.lblIssuerName.TabIndex = 0;
            this.lblIssuerName.Text = "Contact Name";
            this.lblIssuerName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(264, 23);
            this.label1.TabIndex = 5;
            this.label1.Text = "Select Next button to proceed to following page.";
            // 
            // ProposalForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(592, 492);
            this.ControlBox = false;
            this.Controls.Add(this.gbIssuer);
            this.Controls.Add(this.gbRecipient);
            this.Controls.Add(this.ButtonPanel);
            this.Controls.Add(this.Title);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProposalForm";
            this.Load += new System.EventHandler(this.ProposalForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ProposalForm_HelpRequested);
            this.ButtonPanel.ResumeLayout(false);
            this.gbRecipient.ResumeLayout(false);
            this.gbIssuer.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region MDI Events

        /// <summary>
        /// Runs when the form first loads, between SuspendLayout and ResumeLayout so the property
        /// changes are laid out once.
        /// </summary>
        private void ProposalForm_Load(object sender, System.EventArgs e)
        {
            try
            {
                SuspendLayout();

                LannoriaForm sForm = (LannoriaForm) MdiParent;

                string title1;


                // At this point Title still holds the designer text "Proposal" unless
                // LoadControlData has already replaced it, so the outcome depends on which runs
                // first.
                title1 = Title.Text.ToString();
                // A title with a trailing space disables Next; for example "Proposal " turns Next
                // off, while "Proposal" leaves it on.
                if (title1.EndsWith(" "))
                {
                    btnNext.Enabled = false;
                }
                // The form is maximized inside the MDI parent, and the maximize and minimize boxes
                // are turned off again after the state change.
                WindowState = System.Windows.Forms.FormWindowState.Maximized;

                MaximizeBox = false;
                MinimizeBox = false;

                ResumeLayout();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        /// <summary>
        /// Casting Helper.uiScreen throws InvalidCastException when it holds a different screen
        /// type; the catch below reports it. The null branch covers an empty uiScreen.
        /// </summary>
        internal override void LoadControlState()
        {
            try
            {
                ProposalScreen uiProposal = (ProposalScreen)Helper.uiScreen;
                if (uiProposal == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE29);
                    return;
                }
                // EnableState is given each text box and the uiState.state of its matching screen
                // control. The two phone boxes map to the PhoneNum controls. The Title label gets
                // no state here.
                EnableState(txtRecipientName, uiProposal.ctrltxtRecipientName.uiState.state);
                EnableState(txtRecipientTitle, uiProposal.ctrltxtRecipientTitle.uiState.state);
                EnableState(txtRecipientCompanyName, uiProposal.ctrltxtRecipientCompanyName.uiState.state);
                EnableState(txtRecipientStreetAddress, uiProposal.ctrltxtRecipientStreetAddress.uiState.state);
                EnableState(txtRecipientCity, uiProposal.ctrltxtRecipientCity.uiState.state);
                EnableState(txtRecipientState, uiProposal.ctrltxtRecipientState.uiState.state);
                EnableState(txtRecipientZipCode, uiProposal.ctrltxtRecipientZipCode.uiState.state);
                EnableState(txtRecipientPhone, uiProposal.ctrltxtRecipientPhoneNum.uiState.state);
                EnableState(txtIssuerName, uiProposal.ctrltxtIssuerName.uiState.state);
                EnableState(txtIssuerTitle, uiProposal.ctrltxtIssuerTitle.uiState.state);
                EnableState(txtIssuerCompanyName, uiProposal.ctrltxtIssuerCompanyName.uiState.state);
                EnableState(txtIssuerStreetAddress, uiProposal.ctrltxtIssuerStreetAddress.uiState.state);
                EnableState(txtIssuerCity, uiProposal.ctrltxtIssuerCity.uiState.state);
                EnableState(txtIssuerState, uiProposal.ctrltxtIssuerState.uiState.state);
                EnableState(txtIssuerZipCode, uiProposal.ctrltxtIssuerZipCode.uiState.state);
                EnableState(txtIssuerPhone, uiProposal.ctrltxtIssuerPhoneNum.uiState.state);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }
        /// <summary>
        /// Fills the form from the screen object. Fields whose format is not DF_STRING are skipped
        /// and keep whatever text the box already has.
        /// </summary>
        internal override void LoadControlData()
        {
            try
            {
                ProposalScreen uiProposal = (ProposalScreen)Helper.uiScreen;
                if (uiProposal == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE29);
                    return;
                }
                Title.Text = uiProposal.ctrltxtScreenTitle.UiData.stringData;
                // The label returned by formatTitle replaces the Title field, so any later read of
                // Title uses the returned control.
                Title = formatTitle(Title);

                // If stringData is null, the ToString call throws and the catch below stops the
                // remaining fields from loading.
                if (uiProposal.ctrltxtRecipientName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientName.Text = uiProposal.ctrltxtRecipientName.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtRecipientTitle.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientTitle.Text = uiProposal.ctrltxtRecipientTitle.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtRecipientCompanyName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientCompanyName.Text = uiProposal.ctrltxtRecipientCompanyName.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtRecipientStreetAddress.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientStreetAddress.Text = uiProposal.ctrltxtRecipientStreetAddress.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtRecipientCity.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientCity.Text = uiProposal.ctrltxtRecipientCity.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtRecipientState.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientState.Text = uiProposal.ctrltxtRecipientState.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtRecipientZipCode.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientZipCode.Text = uiProposal.ctrltxtRecipientZipCode.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtRecipientPhoneNum.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtRecipientPhone.Text = uiProposal.ctrltxtRecipientPhoneNum.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerName.Text = uiProposal.ctrltxtIssuerName.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerTitle.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerTitle.Text = uiProposal.ctrltxtIssuerTitle.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerCompanyName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerCompanyName.Text = uiProposal.ctrltxtIssuerCompanyName.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerStreetAddress.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerStreetAddress.Text = uiProposal.ctrltxtIssuerStreetAddress.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerCity.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerCity.Text = uiProposal.ctrltxtIssuerCity.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerState.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerState.Text = uiProposal.ctrltxtIssuerState.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerZipCode.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerZipCode.Text = uiProposal.ctrltxtIssuerZipCode.UiData.stringData.ToString();
                }
                if (uiProposal.ctrltxtIssuerPhoneNum.UiData.format == EnumDataFormat.DF_STRING)
                {
                    txtIssuerPhone.Text = uiProposal.ctrltxtIssuerPhoneNum.UiData.stringData.ToString();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        /// <summary>
        /// Copies the box text back into the screen object with no trimming, again only for
        /// DF_STRING fields. btnFinish_Click is its only caller, so edits made before Back or Next
        /// are not written back here.
        /// </summary>
        private void UpdateProject()
        {
            try
            {
                ProposalScreen uiProposal = (ProposalScreen)Helper.uiScreen;
                if (uiProposal == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE29);
                    return;
                }
                if (uiProposal.ctrltxtRecipientName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientName.UiData.stringData = txtRecipientName.Text;
                }
                if (uiProposal.ctrltxtRecipientTitle.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientTitle.UiData.stringData = txtRecipientTitle.Text;
                }
                if (uiProposal.ctrltxtRecipientCompanyName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientCompanyName.UiData.stringData = txtRecipientCompanyName.Text;
                }
                if (uiProposal.ctrltxtRecipientStreetAddress.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientStreetAddress.UiData.stringData = txtRecipientStreetAddress.Text;
                }
                if (uiProposal.ctrltxtRecipientCity.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientCity.UiData.stringData = txtRecipientCity.Text;
                }
                if (uiProposal.ctrltxtRecipientState.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientState.UiData.stringData = txtRecipientState.Text;
                }
                if (uiProposal.ctrltxtRecipientZipCode.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientZipCode.UiData.stringData = txtRecipientZipCode.Text;
                }
                if (uiProposal.ctrltxtRecipientPhoneNum.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtRecipientPhoneNum.UiData.stringData = txtRecipientPhone.Text;
                }
                if (uiProposal.ctrltxtIssuerName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerName.UiData.stringData = txtIssuerName.Text;
                }
                if (uiProposal.ctrltxtIssuerTitle.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerTitle.UiData.stringData = txtIssuerTitle.Text;
                }
                if (uiProposal.ctrltxtIssuerCompanyName.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerCompanyName.UiData.stringData = txtIssuerCompanyName.Text;
                }
                if (uiProposal.ctrltxtIssuerStreetAddress.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerStreetAddress.UiData.stringData = txtIssuerStreetAddress.Text;
                }
                if (uiProposal.ctrltxtIssuerCity.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerCity.UiData.stringData = txtIssuerCity.Text;
                }
                if (uiProposal.ctrltxtIssuerState.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerState.UiData.stringData = txtIssuerState.Text;
                }
                if (uiProposal.ctrltxtIssuerZipCode.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerZipCode.UiData.stringData = txtIssuerZipCode.Text;
                }
                if (uiProposal.ctrltxtIssuerPhoneNum.UiData.format == EnumDataFormat.DF_STRING)
                {
                    uiProposal.ctrltxtIssuerPhoneNum.UiData.stringData = txtIssuerPhone.Text;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        #endregion

        #region MDI Button Events

        /// <summary>
        /// Params is changed before the screen null check, so when the screen is missing the
        /// operation stays recorded but CallUILogic is not reached.
        /// </summary>
        private void Back_Click(object sender, System.EventArgs e)
        {
            try
            {
                LannoriaForm sForm = (LannoriaForm) MdiParent;

                sForm.Params.CurrentScreen = EnumScreens.ProposalScreen;
                sForm.Params.Operation = EnumOperations.OPR_BACK;

                ProposalScreen uiProposal = (ProposalScreen)Helper.uiScreen;
                if (uiProposal == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE29);
                    return;
                }

                // After Params names this screen and the operation, the parent's CallUILogic acts
                // on them.
                sForm.CallUILogic();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        /// <summary>
        /// Unlike Finish, this does no validation and does not call UpdateProject before handing
        /// control to the parent.
        /// </summary>
        private void Next_Click(object sender, System.EventArgs e)
        {
            try
            {
                LannoriaForm sForm = (LannoriaForm) MdiParent;

                sForm.Params.CurrentScreen = EnumScreens.ProposalScreen;
                sForm.Params.Operation = EnumOperations.OPR_NEXT;
                ProposalScreen uiProposal = (ProposalScreen)Helper.uiScreen;
                if (uiProposal == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE29);
                    return;
                }

                sForm.CallUILogic();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }
        /// <summary>
        /// Returns true only for text that, after trimming, is at least 10 characters long,
        /// contains nothing but digits, hyphens and spaces, and has at least 10 digits. A null
        /// argument throws NullReferenceException at the Trim call.
        /// </summary>
        public bool isValidTelephoneNumber(string str)
        {
            int num = 0;
            str = str.Trim();
            if (!str.Equals(string.Empty))
            {
                // The length test counts separators, so "123-456-789" passes it with 11 characters
                // and then fails the digit count with 9 digits.
                if (str.Length >= 10)
                {
                    for (int i = 0; i < str.Length; i++)
                    {
                        // Any other character ends the check at once; for example a leading '+' or
                        // parentheses make the number invalid.
                        if (str[i] < '0' || str[i] > '9')
                        {
                            if (str[i] != '-' && str[i] != ' ')
                            {
                                return false;
                            }
                        }
                        else
                        {
                            num++;
                        }
                    }
                    // For example "91-010-5677777" has 12 digits and two hyphens, so it passes;
                    // "12345 6789" has only 9 digits, so it fails here.
                    if (num < 10)
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks the fields in a fixed order and stops at the first failure: recipient contact
        /// name, recipient company, issuer name, issuer title, issuer company, then the issuer
        /// phone format. The other fields, including the recipient phone, are not checked.
        /// </summary>
        private void btnFinish_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (this.txtRecipientName.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Enter Recipient Contact Name");
                    // The text is cleared so that an entry of only whitespace does not remain, and
                    // focus moves to the box to be corrected.
                    txtRecipientName.Text = string.Empty;
                    txtRecipientName.Focus();
                    return;
                }
                if (this.txtRecipientCompanyName.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Enter Recipient Company Name");
                    txtRecipientCompanyName.Text = string.Empty;
                    txtRecipientCompanyName.Focus();
                    return;
                }

                if (this.txtIssuerName.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Enter Issuer Contact Name");
                    txtIssuerName.Text = string.Empty;
                    txtIssuerName.Focus();
                    return;
                }
                if (this.txtIssuerTitle.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Enter Issuer Title");
                    txtIssuerTitle.Text = string.Empty;
                    txtIssuerTitle.Focus();
                    return;
                }
                if (this.txtIssuerCompanyName.Text.Trim().Equals(""))
                {
                    MessageBox.Show("Enter Issuer Company Name");
                    txtIssuerCompanyName.Text = string.Empty;
                    txtIssuerCompanyName.Focus();
                    return;
                }
                // Only the issuer phone is checked for format. An invalid entry is cleared
                // completely rather than left for editing.
                if (!isValidTelephoneNumber(this.txtIssuerPhone.Text))
                {
                    MessageBox.Show("Enter Valid International Phone Number e.g. 91-010-5677777 " +
                        "(10 integer digits minimum)");
                    txtIssuerPhone.Text = string.Empty;
                    txtIssuerPhone.Focus();
                    return;
                }
                // Runs before the screen null check below. If the screen is missing, UpdateProject
                // shows ERR_MESSAGE29 itself and the same message is then shown again below.
                UpdateProject();

                LannoriaForm sForm = (LannoriaForm) MdiParent;

                sForm.Params.CurrentScreen = EnumScreens.ProposalScreen;
                // OPR_SUBMIT is the operation recorded only by this handler, after the checks and
                // the write-back have run.
                sForm.Params.Operation = EnumOperations.OPR_SUBMIT;

                ProposalScreen uiProposal = (ProposalScreen)Helper.uiScreen;
                if (uiProposal == null)
                {
                    MessageBox.Show(GlobalDefinition.ERR_MESSAGE29);
                    return;
                }
                
                sForm.CallUILogic();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Message : " + ex.Message, "Error Message");
            }
        }

        #endregion

        /// <summary>
        /// Runs on the form's HelpRequested event and opens the "Proposal.htm" topic in the help
        /// file named by GlobalDefinition.HELP_FILE.
        /// </summary>
        private void ProposalForm_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            Help.ShowHelp(this, GlobalDefinition.HELP_FILE, HelpNavigator.Topic, "Proposal.htm");
        }
    }
}
