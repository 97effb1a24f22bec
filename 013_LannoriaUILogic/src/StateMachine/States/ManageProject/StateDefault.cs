/*
 * Default state for the manage project screen: the project summary getter reuses one UIState, sets
 * it ENABLED on each read and returns it, while the setter ignores its value.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.ManageProject
{
    [Serializable]
    public class StateDefault : ManageProjectRootState
    {
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        public override UIState UiStateControlProjectSummaryInfo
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
