/*
 * Default system state that enables all six system controls, including Back and Next: each getter
 * writes EnumState.ENABLED into one shared UIState object and returns that object, and each setter
 * ignores its value.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.System
{
    [Serializable()]
    public class StateDefault : SystemRootState
    {
        /// <summary>
        /// The single object every getter returns; two properties read in turn yield the same
        /// reference, so holding one result and reading another property changes the first result's
        /// state too.
        /// </summary>
        UIState uiState = new UIState();

        public StateDefault()
        {
        }

        public override UIState UiStateControlExternalDiskArray
        {
            get
            {
                // Written per read, so a caller's earlier change to the shared object is
                // overwritten.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlNetworkComonent
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlManualConnection
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlAutoConnection
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlBack
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlNext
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
