/*
 * Supplies the default UI state for the proposal screen's recipient and issuer controls. Each
 * overridden property getter writes ENABLED into one shared UIState object and returns that same
 * object. Each setter accepts a value and discards it, so assignments never change what a later
 * read reports. Because the object is shared, a caller holding the result of one getter sees its
 * state put back to ENABLED whenever any other getter on the same instance runs.
 */
using System;

namespace Lannoria.UILogic.StateMachine.States.Proposal
{
    [Serializable]
    public class StateDefault : ProposalRootState
    {
        /// <summary>
        /// One UIState reused by every getter in this class. It is created once per StateDefault
        /// instance, so two StateDefault objects never share it, but all properties of one instance
        /// return this same reference.
        /// </summary>
        Screens.Control.UIState.UIState uiState = new Screens.Control.UIState.UIState();

        public StateDefault()
            : base()
        {
        }

        /// <summary>
        /// The getter sets ENABLED before returning. If a caller changed the shared object's state
        /// through another property, this read reports ENABLED again.
        /// </summary>
        public override Screens.Control.UIState.UIState UiStateControlRecipientName
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            // Empty setter: an assigned UIState is dropped and the field keeps its own object, so
            // writing here has no effect on any later read.
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlRecipientTitle
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlRecipientCompanyName
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlRecipientAddress
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlRecipientCity
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }


        /// <summary>
        /// RecipientUiState follows the same pattern as the per-control recipient properties and
        /// hands back the very same object. Comparing its reference with the one from
        /// UiStateControlRecipientName therefore gives true.
        /// </summary>
        public override Screens.Control.UIState.UIState RecipientUiState 
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}        
        }

        public override Screens.Control.UIState.UIState UiStateControlRecipientZipCode
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlRecipientPhone
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        /// <summary>
        /// The issuer properties behave exactly like the recipient ones. Nothing in this state
        /// tells recipient controls apart from issuer controls.
        /// </summary>
        public override Screens.Control.UIState.UIState UiStateControlIssuerName
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlIssuerTitle
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlIssuerCompanyName
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlIssuerAddress
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlIssuerCity
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }


        /// <summary>
        /// IssuerUiState also returns the shared object. For example, reading IssuerUiState and
        /// then RecipientUiState yields one reference, and its state is ENABLED after either read.
        /// </summary>
        public override Screens.Control.UIState.UIState IssuerUiState 
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}        
        }

        public override Screens.Control.UIState.UIState UiStateControlIssuerZipCode
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }

        public override Screens.Control.UIState.UIState UiStateControlIssuerPhone
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set
            {}
        }
    }
}
