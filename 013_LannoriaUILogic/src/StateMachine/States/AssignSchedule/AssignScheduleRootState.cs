using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.AssignSchedule
{
    /// <summary>
    /// Base state for the AssignSchedule screen. It leaves every control undefined (null) and
    /// makes Load and Save no-ops.
    /// </summary>
    [Serializable]
    public class AssignScheduleRootState
    {
        public AssignScheduleRootState()
        {
        }

        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        /// <summary>
        /// The setter ignores its value. Only a subclass getter supplies a state.
        /// </summary>
        public virtual UIState UiStateControlBackupJob
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlVolume
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlJobAssignInfo
        {
            get { return null; }
            set { }
        }
    }
}
