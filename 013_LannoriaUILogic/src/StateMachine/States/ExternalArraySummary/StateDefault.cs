/*
 * Default state for the external array summary screen; its single override reports the info
 * control as ENABLED by setting and returning a reused uiState field, and assignments are dropped.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.ExternalArraySummary
{
    [Serializable]
    public class StateDefault : ExternalArraySummaryRootState
    {
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region ExternalArraySummaryRootState Members

        public override UIState UiStateControlExternalArraySummaryInfo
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
