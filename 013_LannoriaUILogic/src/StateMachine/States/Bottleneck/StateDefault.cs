/*
 * Default bottleneck-screen state that overrides the one info-control property to report ENABLED
 * through a reused uiState field, ignoring any assigned value.
 */
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;


namespace Lannoria.UILogic.StateMachine.States.Bottleneck

{
    public class StateDefault : BottleneckRootState
    {
        /// <summary>
        /// Rewritten to ENABLED on every read.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region IBottleneckRootState Members
        public override UIState UiStateControlBottleneckInfo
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
