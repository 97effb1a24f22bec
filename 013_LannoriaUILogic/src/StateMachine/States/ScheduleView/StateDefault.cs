/*
 * Default schedule view state: each read of the schedule-list property sets ENABLED on one
 * per-instance UIState object and returns that same object, and any value passed to the setter is
 * ignored.
 */
namespace Lannoria.UILogic.StateMachine.States.ScheduleView
{
    public class StateDefault : ScheduleViewRootState
    {
        Screens.Control.UIState.UIState uiState = new Screens.Control.UIState.UIState();

        public StateDefault() : base(){ }

        public override Screens.Control.UIState.UIState UiStateControlScheduleList
        {
            get
            {
                uiState.state = Screens.Control.EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

    }

}
