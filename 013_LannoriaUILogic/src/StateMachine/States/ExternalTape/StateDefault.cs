/*
 * Default UI state for the external tape screen, in which all seven controls declared by
 * ExternalTapeRootState are reported ENABLED. Each getter assigns ENABLED to the one uiState field
 * and returns that field, and each setter is empty, so assigned states never take effect. Load and
 * Save are inherited and do nothing.
 */
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ExternalTape
{
    public class StateDefault : ExternalTapeRootState
    {
        /// <summary>
        /// Reused across the seven getters instead of creating one object per read; only ENABLED is
        /// ever written to it here.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

       
        public override UIState UiStateControlTapeName
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            // Ignored; the next read still sets ENABLED.
            set
            {
            }
        }

        public override UIState UiStateControlTapeType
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

        public override UIState UiStateControlTapeModel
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

        public override UIState UiStateControlTapeCapacity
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

        /// <summary>
        /// The cartridge count, capacity and technology controls all stay enabled; this state does
        /// not tie them to the chosen tape type or model.
        /// </summary>
        public override UIState UiStateControlMaxCartridges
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

        public override UIState UiStateControlTapeTechnology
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

        public override UIState UiStateControlNumTapeDrives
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

    }
}
