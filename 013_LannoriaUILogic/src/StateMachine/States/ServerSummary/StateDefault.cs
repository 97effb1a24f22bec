/*
 * Default server summary state: the getter sets its own UIState object to EnumState.ENABLED on
 * every read and returns that same object, and the setter discards any assigned value.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ServerSummary
{
    [Serializable()]
    public class StateDefault : ServerSummaryRootState
    {
        UIState uiState = new UIState();

        public StateDefault()
        {
        }

        public override UIState UiStateControlServerSummaryInfo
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
