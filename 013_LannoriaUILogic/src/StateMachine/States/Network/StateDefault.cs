using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Network
{
    /// <summary>
    /// Default network state: name, type, model and summary info are ENABLED, while ports and port
    /// speed are DISABLED.
    /// </summary>
    [Serializable]
    public class StateDefault : NetworkRootState
    {
        /// <summary>
        /// One instance serves both enabled and disabled getters. Reading Ports flips any held
        /// reference to DISABLED, and a later read of NetworkName flips it back.
        /// </summary>
        private UIState uiState = new UIState();
        
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkName"/>
        /// </summary>
        public override UIState UiStateControlNetworkName
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkType"/>
        /// </summary>
        public override UIState UiStateControlNetworkType
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkModel"/>
        /// </summary>
        public override UIState UiStateControlNetworkModel
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.Ports"/>
        /// </summary>
        public override UIState UiStateControlPorts
        {
            get 
            {
                // Ports start disabled in this state, unlike the identifying fields above.
                uiState.state = EnumState.DISABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.PortSpeed"/>
        /// </summary>
        public override UIState UiStateControlPortSpeed
        {
            get 
            {
                // Port speed is disabled along with ports.
                uiState.state = EnumState.DISABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="NetworkUserControl.NetworkSummaryImageMap"/>
        /// </summary>
        public override UIState UiStateControlNetworkSummaryInfo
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
