/*
 * Default solution state that reports all eight solution controls as enabled: every getter stamps
 * EnumState.ENABLED onto one shared UIState object and returns it, and every setter drops its
 * value.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Solution
{
    [Serializable()]
    public class StateDefault : SolutionRootState
    {
        /// <summary>
        /// One object shared by all eight getters; callers reading two properties receive the same
        /// reference, so changing the state through one result changes the other until a getter
        /// runs again.
        /// </summary>
        UIState uiState = new UIState();

        public StateDefault()
        {
        }

        public override UIState UiStateControlSolutionName
        {
            get
            {
                // Set on each read so the returned object is ENABLED even if a caller altered it
                // after an earlier call.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            // Assignments are discarded; the getter's result never depends on what is written
            // here.
            set { }
        }

        public override UIState UiStateControlSolutionDescription
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlSolutionRelevance
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlSolutionReference
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlSolutionNumTapes
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }

        public override UIState UiStateControlSolutionNumDrives
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }
        public override UIState UiStateControlSolutionOBDRSupport
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }

            set { }
        }


        public override UIState UiStateControlSolutionISVSupport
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
