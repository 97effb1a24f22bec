/*
 * Default Excel-screen state whose one override reports the title control as ENABLED, reusing a
 * single uiState field and discarding assignments.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Excel
{
    [Serializable]
    public class StateDefault : ExcelRootState
    {
        /// <summary>
        /// Set to ENABLED on each read of the title control.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region ExcelRootState Members

        public override UIState UiStateControlTitle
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
