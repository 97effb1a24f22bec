/*
 * Default UI state for the BOM screen: the BOM and Accessory controls report ENABLED, while DELETE
 * and ADD report HIDDEN. All four getters write to and return the single uiState field, and the
 * setters ignore their values.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;


namespace Lannoria.UILogic.StateMachine.States.BOM
{
    [Serializable]
    public class StateDefault : BOMRootState
    {
        /// <summary>
        /// One instance serves all four getters, so its state follows the read order: reading BOM
        /// and then DELETE leaves it HIDDEN.
        /// </summary>
        UIState uiState = new UIState();

        public StateDefault()            
        {

        }

        #region IBOMRootState Members

        public override UIState UiStateControlBOM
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

        public override UIState UiStateControlDELETE
        {
            get
            {
                // The delete control is hidden rather than disabled in this state.
                uiState.state = EnumState.HIDDEN;
                return this.uiState;
            }
            set
            {
            }
        }

        public override UIState UiStateControlAccessory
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

        public override UIState UiStateControlADD
        {
            get
            {
                uiState.state = EnumState.HIDDEN;
                return this.uiState;
            }
            set
            {
            }
        }

        #endregion
    }
}
