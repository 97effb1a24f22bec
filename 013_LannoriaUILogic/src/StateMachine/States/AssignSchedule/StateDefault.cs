/*
 * Supplies the default UI state for the assign-schedule screen, where each of the three overridden
 * control properties reports ENABLED. Every getter writes into the one uiState field and returns
 * it, and every setter discards the value given.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.AssignSchedule
{
    [Serializable]
    public class StateDefault : AssignScheduleRootState
    {
        /// <summary>
        /// The single instance reused by all three getters; its state holds whatever the most
        /// recently read property assigned.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region IAssignScheduleRootState Members

        public override UIState UiStateControlBackupJob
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

        public override UIState UiStateControlVolume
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

        public override UIState UiStateControlJobAssignInfo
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

        #endregion
    }
}
