using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Preference
{
    /// <summary>
    /// Default preference state: all nine controls report ENABLED through one shared UIState
    /// instance.
    /// </summary>
    [Serializable]
    public class StateDefault : PreferenceRootState
    {
        /// <summary>
        /// One instance is reused, so every getter returns the same object.
        /// </summary>
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.LTO"/>
        /// </summary>
        public override UIState UiStateControlLTO
        {
            get 
            {
                // Reassigned on every read; the setter ignores assignments.
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.SDLT"/>
        /// </summary>
        public override UIState UiStateControlSDLT
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.DLT"/>
        /// </summary>
        public override UIState UiStateControlDLT
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.DAT"/>
        /// </summary>
        public override UIState UiStateControlDAT
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.Region"/>
        /// </summary>
        public override UIState UiStateControlRegion
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.UnattendedTapeDev"/>
        /// </summary>
        public override UIState UiStateControlUnattendedTapeDev
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.MaxCartridgePerDrive"/>
        /// </summary>
        public override UIState UiStateControlMaxCartridgePerDrive
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.DataProtectionSW"/>
        /// </summary>
        public override UIState UiStateControlDataProtectionSW
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="PreferenceUserControl.SolnQualBasedonISV"/>
        /// </summary>
        public override UIState UiStateControlSolnQualBasedonISV
        {
            get 
            {
                // Enabled like the other preference controls.
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            set { }
        }
    }
}
