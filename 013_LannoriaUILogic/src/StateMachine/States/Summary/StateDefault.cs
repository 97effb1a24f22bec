/*
 * Default summary state in which all seven summary controls, from the data protection software
 * fields to the BOM list, read as enabled. Each getter sets one shared UIState object to
 * EnumState.ENABLED and returns it, and each setter ignores its value.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Summary
{
    [Serializable()]
    public class StateDefault : SummaryRootState
    {
        /// <summary>
        /// Shared by all seven getters, so every property returns this same reference; a state
        /// written onto it through one result shows through the others until the next getter resets
        /// it.
        /// </summary>
        UIState uiState = new UIState();

        public StateDefault()
        {
        }

        public override UIState UiStateControlDataProtectionSw
        {
            get
            {
                // Reset on every read, so an earlier caller's change to the shared object does not
                // carry into this result.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlSupportedDataProtectionSw
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlServerCount
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlServerList
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlVolumeList
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlScheduleList
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlBOMList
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
