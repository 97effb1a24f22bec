/*
 * Default solution summary state: each read sets the class's own UIState object to
 * EnumState.ENABLED and returns that same object, while assignments to the property are ignored.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.SolutionSummary
{
    [Serializable()]
    public class StateDefault : SolutionSummaryRootState
    {
        UIState uiState = new UIState();

        public StateDefault()
        {
        }

        public override UIState UiStateControlSolutionSummaryInfo
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }
    }
}
