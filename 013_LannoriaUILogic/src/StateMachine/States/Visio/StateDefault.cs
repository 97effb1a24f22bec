/*
 * Default state for the title control: each read sets the class's own UIState object to
 * EnumState.ENABLED and returns it, and the setter ignores any value.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Visio
{
    [Serializable()]
    public class StateDefault : VisioRootState
    {
        UIState uiState = new UIState();

        public StateDefault()
        {
        }

        public override UIState UiStateControlTitle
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
