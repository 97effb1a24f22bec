/*
 * Base for schedule view states: empty Load and Save hooks plus a schedule-list UIState property
 * that returns null and ignores assignments unless a subclass overrides it.
 */
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ScheduleView
{
    public class ScheduleViewRootState
    {
        public ScheduleViewRootState()
            : base()
        {
        }

        public virtual void Load() { }
        public virtual void Save() { }

        public virtual UIState UiStateControlScheduleList
        {
            get { return null; }
            set { }
        }

    }
}
