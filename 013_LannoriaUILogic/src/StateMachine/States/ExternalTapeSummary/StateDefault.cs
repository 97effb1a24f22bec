/*
 * Default state for the external tape summary screen, whose single override reports the info
 * control as ENABLED through a reused uiState field and ignores assignments.
 */
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.ExternalTapeSummary
{
    public class StateDefault : ExternalTapeSummaryRootState
    {
        /// <summary>
        /// Set to ENABLED on every read.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        public override UIState UiStateControlExternalTapeSummaryInfo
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
}



}
