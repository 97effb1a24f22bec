/*
 * Default state for the internal tape screen: each of the six getters sets the single uiState
 * field to ENABLED and returns that same object, and each setter ignores its value.
 */
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.InternalTape
{
    public class StateDefault : InternalTapeRootState
    {
        /// <summary>
        /// One instance is shared by all six properties, so references taken from different getters
        /// point at the same object and reflect whichever getter ran last.
        /// </summary>
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        public override UIState UiStateControlTapeName
        {
            get
            {
                // Assigned on each read rather than once in the constructor, so the returned state
                // is ENABLED at the moment of the get even if a caller altered it.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override UIState UiStateControlTapeTechnology
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override UIState UiStateControlTapeModel
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override UIState UiStateControlNativeCapacity
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override UIState UiStateControlMountLocation
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override UIState UiStateControlInterface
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
