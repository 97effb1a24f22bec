/*
 * Default UI state for the customize screen. It overrides eight of CustomizeRootState's control
 * properties, from media type through tape autoloader, and each one sets ENABLED on the shared
 * uiState field and returns it. TapeDrives, Add and Recommend are not overridden and so still
 * yield null from the base. Setters are empty, so assigned states are dropped.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;


namespace Lannoria.UILogic.StateMachine.States.Customize
{
    [Serializable]
    public class StateDefault : CustomizeRootState
    {
        /// <summary>
        /// Every override writes ENABLED here before returning it, so the field reads ENABLED after
        /// a call to any of the eight getters.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }
        #region StateMediaType Members

        public override UIState UiStateControlMediaType
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            // The assignment is ignored, so a caller cannot move the media type control out of
            // ENABLED through this state.
            set
            {
            }
        }

        public override UIState UiStateControlTapeDeviceList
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

        public override UIState UiStateControlCopy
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
        public override UIState UiStateControlDelete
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
        public override UIState UiStateControlTapeAutomation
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


        public override UIState UiStateControlTapeDrive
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
        public override UIState UiStateControlTapeArray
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
        /// The last override here; the base properties declared after TapeAutoloader stay at null.
        /// </summary>
        public override UIState UiStateControlTapeAutoloader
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
