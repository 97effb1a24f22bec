/*
 * Default UI state for the connection screen, in which each of the six controls declared by
 * ConnectionRootState is reported ENABLED. Each override assigns ENABLED to the one uiState field
 * and returns that field, so no getter depends on the others or on earlier reads. Setters are
 * empty, so assigning a state has no effect and the next read still yields ENABLED.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Connection

{
    [Serializable]
    public class StateDefault : ConnectionRootState
    {
        /// <summary>
        /// Created once per StateDefault and shared by all six getters; no getter here assigns
        /// anything but ENABLED, so the field stays ENABLED after any read.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region IConnectionRootState Members
        public override UIState UiStateControlInfrastructureList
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

        public override UIState UiStateControlDeviceList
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

        public override UIState UiStateControlConnect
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

        public override UIState UiStateControlAutomatic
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

        public override UIState UiStateControlConnectionList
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
        #endregion
    }
}
