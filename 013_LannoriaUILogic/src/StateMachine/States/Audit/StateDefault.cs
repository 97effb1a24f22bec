/*
 * Default UI state for the audit screen: all four control properties inherited from AuditRootState
 * are overridden to report ENABLED in place of the base's null. Each getter sets the state on the
 * shared uiState field and returns that field, and the setters do nothing, so the state cannot be
 * changed from outside.
 */
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Audit
{
    public class StateDefault : AuditRootState
    {
        /// <summary>
        /// Shared by all four getters; after any read its state is ENABLED, since no getter here
        /// assigns another value.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region IAuditRootState Members
        public override UIState UiStateControltxtAnlGrowth
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }

        public override UIState UiStateControlEstimate
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }

        public override UIState UiStateControlEstimateValue
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }

        public override UIState UiStateControlAuditInfo
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }
        #endregion
    }
}
