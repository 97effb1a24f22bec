using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Proposal
{
    /// <summary>
    /// Base state for the proposal screen, covering recipient and issuer contact fields. Each
    /// control state returns null and ignores assignments until a subclass overrides it. No
    /// override is defined in this file.
    /// </summary>
    [Serializable]
    public class ProposalRootState
    {
        /// <summary>
        /// No fields to set up; a subclass carries any state it needs.
        /// </summary>
        public ProposalRootState()
        { }

        /// <summary>
        /// Called when the state is initially created and whenever the values
        /// in the datareader change externally. 
        /// </summary>
        public virtual void Load()
        { }

        /// <summary>
        /// Called whenever data in the present state needs to be saved to the underlying
        /// storage (e.g. database).  Anticipated usage is that the logic will call Common
        /// service classes like DiskHeader which allow us to specify data to be saved in 
        /// abstracted form (no SQL knowledge needed).  Our implementation of Save should then
        /// call the underlying datareader's Save() operation to commit the changes
        /// to database.
        /// </summary>
        public virtual void Save()
        {

        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientName"/>
        /// </summary>
        public virtual UIState UiStateControlRecipientName
        {
            // Null means this state gives no opinion for the recipient name control; callers must
            // handle null.
            get { return null; }
            // Assignments are ignored, so a value written here cannot be read back.
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientTitle"/>
        /// </summary>
        public virtual UIState UiStateControlRecipientTitle
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientCompanyName"/>
        /// </summary>
        public virtual UIState UiStateControlRecipientCompanyName
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientAddress"/>
        /// </summary>
        public virtual UIState UiStateControlRecipientAddress
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientCity"/>
        /// </summary>
        public virtual UIState UiStateControlRecipientCity
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientState"/>
        /// </summary>
        public virtual UIState RecipientUiState
        {
            // This property is named RecipientUiState rather than following the UiStateControl
            // pattern. A subclass must override it by this exact name.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientZipCode"/>
        /// </summary>
        public virtual UIState UiStateControlRecipientZipCode
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.RecipientTelephone"/>
        /// </summary>
        public virtual UIState UiStateControlRecipientPhone
        {
            // Backs the recipient telephone control under the Phone name.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerName"/>
        /// </summary>
        public virtual UIState UiStateControlIssuerName
        {
            // Issuer fields mirror the recipient fields above and have the same null default.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerTitle"/>
        /// </summary>
        public virtual UIState UiStateControlIssuerTitle
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerCompanyName"/>
        /// </summary>
        public virtual UIState UiStateControlIssuerCompanyName
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerAddress"/>
        /// </summary>
        public virtual UIState UiStateControlIssuerAddress
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerCity"/>
        /// </summary>
        public virtual UIState UiStateControlIssuerCity
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerState"/>
        /// </summary>
        public virtual UIState IssuerUiState
        {
            // Named IssuerUiState, matching RecipientUiState, rather than following the
            // UiStateControl pattern.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerZipCode"/>
        /// </summary>
        public virtual UIState UiStateControlIssuerZipCode
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProposalUserControl.IssuerTelephone"/>
        /// </summary>
        public virtual UIState UiStateControlIssuerPhone
        {
            // Backs the issuer telephone control under the Phone name.
            get { return null; }
            set { }
        }
    }
}
