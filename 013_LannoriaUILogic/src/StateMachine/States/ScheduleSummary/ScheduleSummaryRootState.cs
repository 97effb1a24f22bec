/*
 * Base for schedule summary states: empty Load and Save hooks, and a single UIState property whose
 * getter returns null and whose setter ignores values until a subclass overrides it.
 */
using System;

using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ScheduleSummary
{
    [Serializable]
    public class ScheduleSummaryRootState
    {
        public ScheduleSummaryRootState()
            : base()
        {
        }

        public virtual void Load() { }
        public virtual void Save() { }

        // ---ScheduleSummary---------
        public virtual UIState UiStateControlScheduleSummaryInfo
        {
            get { return null; }
            set { }
        }
    }
}
