using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Parameter
{
    /// <summary>
    /// Default parameter state: everything reports ENABLED except Bridge and Switch, which report
    /// DISABLED.
    /// </summary>
    [Serializable]
    public class StateDefault : ParameterRootState
    {
        /// <summary>
        /// Shared by all thirteen getters. Reading Bridge or Switch sets a held reference to
        /// DISABLED until another getter sets it back.
        /// </summary>
        private UIState uiState = new UIState();

        /// <summary>
        /// Constructor for StateDefault 
        /// </summary>
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Cost"/>
        /// </summary>
        public override UIState UiStateControlCost
        {
            get 
            {
                // Set on each read because a previous getter may have left the shared instance
                // DISABLED.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            // Writes are dropped; the getter decides the state.
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Performance"/>
        /// </summary>
        public override UIState UiStateControlPerformance
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Capacity"/>
        /// </summary>
        public override UIState UiStateControlCapacity
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Manageability"/> 
        /// </summary>
        public override UIState UiStateControlManageability
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Reliability"/> 
        /// </summary>
        public override UIState UiStateControlReliability
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Scalability"/>
        /// </summary>
        public override UIState UiStateControlScalability
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Availability"/> 
        /// </summary>
        public override UIState UiStateControlAvailability
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.MediaRetention"/> 
        /// </summary>
        public override UIState UiStateControlMediaRetention
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.HBA"/> 
        /// </summary>
        public override UIState UiStateControlHBA
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.TapeAutomation"/> 
        /// </summary>
        public override UIState UiStateControlTapeAutomation
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Bridge"/> 
        /// </summary>
        public override UIState UiStateControlBridge
        {
            get 
            {
                // Bridge starts disabled in this state.
                uiState.state = EnumState.DISABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.Switch"/> 
        /// </summary>
        public override UIState UiStateControlSwitch
        {
            get 
            {
                // Switch is disabled together with Bridge.
                uiState.state = EnumState.DISABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ParameterUserControl.TapeDevice"/> 
        /// </summary>
        public override UIState UiStateControlTapeDevice
        {
            get 
            {
                // Tape device stays enabled even though Bridge and Switch are not.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }
    }
}
