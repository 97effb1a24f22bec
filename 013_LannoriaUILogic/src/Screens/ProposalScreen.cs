/*
 * Drives the proposal page, where the recipient's and issuer's contact details are shown and
 * edited for one solution of one design. Bind finds that solution from Params and gives the data
 * object the project, the design, the solution, the project's sender as issuer and its receiver as
 * recipient, plus a new ProposalGenerator. LoadControls gives each text control its value from the
 * data object and a rule from the default state. SaveControls copies each edited value back into
 * the same data field, so the two methods must stay matched field by field.
 */
using System;
using Lannoria.Report.UnderConstruction;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Proposal;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ProposalScreen page: its controls are filled from the project through ProposalScreenData.
    /// </summary>
    [Serializable]
    public class ProposalScreen : UIScreen
    {
        private static ProposalScreen instance = null;

        private ProposalScreenData data = new ProposalScreenData();
        private ProposalRootState state = new StateDefault();

        public UIControl ctrltxtRecipientName = new UIControl();
        public UIControl ctrltxtRecipientTitle = new UIControl();
        public UIControl ctrltxtRecipientCompanyName = new UIControl();
        public UIControl ctrltxtRecipientStreetAddress = new UIControl();
        public UIControl ctrltxtRecipientCity = new UIControl();
        public UIControl ctrltxtRecipientState = new UIControl();
        public UIControl ctrltxtRecipientZipCode = new UIControl();
        public UIControl ctrltxtRecipientPhoneNum = new UIControl();
        public UIControl ctrltxtIssuerName = new UIControl();
        public UIControl ctrltxtIssuerTitle = new UIControl();
        public UIControl ctrltxtIssuerCompanyName = new UIControl();
        public UIControl ctrltxtIssuerStreetAddress = new UIControl();
        public UIControl ctrltxtIssuerCity = new UIControl();
        public UIControl ctrltxtIssuerState = new UIControl();
        public UIControl ctrltxtIssuerZipCode = new UIControl();
        public UIControl ctrltxtIssuerPhoneNum = new UIControl();

        private ProposalScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ProposalScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ProposalScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Proposal.ToString(); }
        }

        /// <summary>
        /// The page is identified by the solution's GUID string, the same NodeID that Bind parses.
        /// </summary>
        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // ParentNodeid keys the design collection, and NodeID must be a GUID string naming a
            // solution in that design; new Guid throws FormatException for text not in a GUID
            // format and ArgumentNullException for null.
            data.design = Params.currentProject.Designs[Params.ParentNodeid];
            data.solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
            // The project's Sender fills the issuer role and its Receiver the recipient role.
            data.issuer = Params.currentProject.Sender;
            data.receiver = Params.currentProject.Receiver;
            // A fresh generator is made on every Bind, replacing any one left on the shared data
            // object by an earlier request.
            data.proposalGenerator = new ProposalGenerator();
        }

        protected override void LoadControls()
        {
            ctrltxtRecipientName.Load(data.datactrtxtRecipientName, state.UiStateControlRecipientName);
            ctrltxtRecipientTitle.Load(data.datactrtxtRecipientTitle, state.UiStateControlRecipientTitle);
            ctrltxtRecipientCompanyName.Load(data.datactrtxtRecipientCompanyName, state.UiStateControlRecipientCompanyName);
            ctrltxtRecipientStreetAddress.Load(data.datactrtxtRecipientStreetAddress, state.UiStateControlRecipientAddress);
            ctrltxtRecipientCity.Load(data.datactrtxtRecipientCity, state.UiStateControlRecipientCity);
            // The two State fields, recipient and issuer, take null as their state rule, unlike
            // the other address lines.
            ctrltxtRecipientState.Load(data.datactrtxtRecipientState, null);
            ctrltxtRecipientZipCode.Load(data.datactrtxtRecipientZipCode, state.UiStateControlRecipientZipCode);
            ctrltxtRecipientPhoneNum.Load(data.datactrtxtRecipientPhoneNum, state.UiStateControlRecipientPhone);
            ctrltxtIssuerName.Load(data.datactrtxtIssuerName, state.UiStateControlIssuerName);
            ctrltxtIssuerTitle.Load(data.datactrtxtIssuerTitle, state.UiStateControlIssuerTitle);
            ctrltxtIssuerCompanyName.Load(data.datactrtxtIssuerCompanyName, state.UiStateControlIssuerCompanyName);
            ctrltxtIssuerStreetAddress.Load(data.datactrtxtIssuerStreetAddress, state.UiStateControlIssuerAddress);
            ctrltxtIssuerCity.Load(data.datactrtxtIssuerCity, state.UiStateControlIssuerCity);
            ctrltxtIssuerState.Load(data.datactrtxtIssuerState, null);
            ctrltxtIssuerZipCode.Load(data.datactrtxtIssuerZipCode, state.UiStateControlIssuerZipCode);
            ctrltxtIssuerPhoneNum.Load(data.datactrtxtIssuerPhoneNum, state.UiStateControlIssuerPhone);
            // The title control is not declared in this class; it is loaded from the data object
            // but has no counterpart in SaveControls.
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // Each value read back from its control overwrites the data field it was loaded from
            // in LoadControls; RecipientState and IssuerState are saved too, even though they were
            // loaded with no state rule.
            data.datactrtxtRecipientName = ctrltxtRecipientName.UiData;
            data.datactrtxtRecipientTitle = ctrltxtRecipientTitle.UiData;
            data.datactrtxtRecipientCompanyName = ctrltxtRecipientCompanyName.UiData;
            data.datactrtxtRecipientStreetAddress = ctrltxtRecipientStreetAddress.UiData;
            data.datactrtxtRecipientCity = ctrltxtRecipientCity.UiData;
            data.datactrtxtRecipientState = ctrltxtRecipientState.UiData;
            data.datactrtxtRecipientZipCode = ctrltxtRecipientZipCode.UiData;
            data.datactrtxtRecipientPhoneNum = ctrltxtRecipientPhoneNum.UiData;
            data.datactrtxtIssuerName = ctrltxtIssuerName.UiData;
            data.datactrtxtIssuerTitle = ctrltxtIssuerTitle.UiData;
            data.datactrtxtIssuerCompanyName = ctrltxtIssuerCompanyName.UiData;
            data.datactrtxtIssuerStreetAddress = ctrltxtIssuerStreetAddress.UiData;
            data.datactrtxtIssuerCity = ctrltxtIssuerCity.UiData;
            data.datactrtxtIssuerState = ctrltxtIssuerState.UiData;
            data.datactrtxtIssuerZipCode = ctrltxtIssuerZipCode.UiData;
            data.datactrtxtIssuerPhoneNum = ctrltxtIssuerPhoneNum.UiData;
        }
    }
}
