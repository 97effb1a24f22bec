/*
 * Server state that reports every control as enabled: each of the nine getters writes
 * EnumState.ENABLED into one shared UIState object and returns that same object, and each setter
 * drops its value. Load and Save keep the empty behaviour inherited from ServerRootState.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Server
{
    [Serializable()]
    public class StateNonProLiantServer : ServerRootState
    {
        /// <summary>
        /// Created once per state object and returned by every getter, so all nine properties hand
        /// out the same reference; a state a caller writes onto one returned object is visible
        /// through the others until the next getter call overwrites it.
        /// </summary>
        UIState uiState = new UIState();

        public StateNonProLiantServer()
            : base()
        {

        }

        public override UIState UiStateControlServerName
        {
            get
            {
                // Writing ENABLED on each read, not once at construction, resets whatever a caller
                // last stored on the shared object before it is handed back.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlModelName
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlServerModelName
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlOS
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlClusterSupport
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlClusterName
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlDiskController
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlMaximumSlot
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlDiskConfig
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
