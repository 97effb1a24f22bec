/*
 * Default state for the internal disk summary screen: its one getter marks the shared UIState
 * ENABLED and returns it, and assignments are discarded.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.InternalDiskSummary
{
    [Serializable]
    public class StateDefault : InternalDiskSummaryRootState
    {
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="InternalDiskSummary.ListOfStorages"/>
        /// </summary>
        public override UIState UiStateControlInternalDiskSummary
        {
            get 
            {
                // Rewritten on every read, so any change made to the returned object is undone by
                // the next get.
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            set { }
        }
    }
}
