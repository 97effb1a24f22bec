/*
 * A first-page state in which the name and OK controls report ENABLED, while the location and
 * cancel controls report DISABLED. All four getters write to the single uiState field and return
 * it, and all setters ignore their values.
 */
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.FirstPage
{
    public class StateNameDisabled : FirstPageRootState
    {
        /// <summary>
        /// Shared across the four getters, so its state is whatever the last read assigned: reading
        /// Name and then Location leaves it DISABLED.
        /// </summary>
        UIState uiState = new UIState();
        public StateNameDisabled()
        {
        }


        #region IFirstPageRootState Members


        public override UIState UiStateControlName
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        public override UIState UiStateControlLocation
        {
            get
            {
                uiState.state = EnumState.DISABLED;
                return uiState;
            }
            set { }
        }

        public override UIState UiStateControlOK
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }
        public override UIState UiStateControlCancel
        {
            get
            {
                uiState.state = EnumState.DISABLED;
                return uiState;
            }
            set { }
        }
        #endregion
    }
}
