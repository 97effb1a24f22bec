/*
 * Default UI state for the external array screen, reporting ENABLED for all nine controls declared
 * by ExternalArrayRootState. Each getter assigns ENABLED to the one uiState field and returns that
 * field, and each setter ignores its value, so no caller can change a control's state through this
 * object. Load and Save come unchanged from the base, where both are empty.
 */
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ExternalArray
{
    public class StateDefault : ExternalArrayRootState
    {
        /// <summary>
        /// Shared by the nine getters; each read writes the same value, ENABLED, so the order of
        /// reads has no effect on the state the field holds.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region IExternalArrayRootState Members

        /// <summary>
        /// Array name, like every control below, is reported ENABLED regardless of any other
        /// control's value in this state.
        /// </summary>
        public override UIState UiStateControlArrayName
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

        public override UIState UiStateControlArrayType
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

        public override UIState UiStateControlArrayCapacity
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

        public override UIState UiStateControlDiskConfig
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

        public override UIState UiStateControlGblAnnGrowth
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

        public override UIState UiStateControlWorkload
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

        public override UIState UiStateControlInterface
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

        public override UIState UiStateControlDiskSharing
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
        /// Also ENABLED here, though the base declares it last; no property in this class returns
        /// null.
        /// </summary>
        public override UIState UiStateControlRmtUsrPrcntDiskBw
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
