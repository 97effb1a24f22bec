/*
 * Default schedule summary state: the getter for the one summary control writes ENABLED into its
 * own UIState object and returns that same object on every read, while the setter discards
 * assigned values.
 */
using System;

namespace Lannoria.UILogic.StateMachine.States.ScheduleSummary
{
    [Serializable]
    public class StateDefault : ScheduleSummaryRootState
    {
        Screens.Control.UIState.UIState uiState = new Screens.Control.UIState.UIState();

        public StateDefault() : base(){}

        public override Screens.Control.UIState.UIState UiStateControlScheduleSummaryInfo
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set {}
        }
    }
}
