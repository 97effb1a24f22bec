/*
 * Default UI state for the design screen, in which all nine controls declared by DesignRootState
 * are reported ENABLED. Each getter assigns ENABLED to the one uiState field and returns that
 * field, and each setter discards its value. Load and Save are inherited unchanged from the base,
 * where both are empty.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Design
{
    [Serializable]
    public class StateDefault : DesignRootState
    {
        /// <summary>
        /// Allocated once with the state and shared by all nine getters instead of a new object per
        /// read; since every getter assigns ENABLED, the field's state does not change after the
        /// first read.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region IDesignRootState Members

        public override UIState UiStateControlCost
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            // Empty setter: the base's null default is replaced for reads only, and writes still
            // have no effect.
            set
            {
            }
        }

        public override UIState UiStateControlPerformance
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

        public override UIState UiStateControlCapacity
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

        public override UIState UiStateControlManageability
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

        public override UIState UiStateControlReliability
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

        public override UIState UiStateControlScalability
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

        public override UIState UiStateControlAvailability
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
        /// Media retention, like the seven design criteria before it, is ENABLED in this state.
        /// </summary>
        public override UIState UiStateControlMediaRetention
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
        /// The info control is enabled as well, so none of the nine controls is disabled or hidden
        /// in this state.
        /// </summary>
        public override UIState UiStateControlDesignInfo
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
