/*
 * Default state for the left navigation tree: the node getter sets the shared UIState to ENABLED
 * and returns that same object on every call, and values assigned through the setter are dropped.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.LeftNavigation
{
    [Serializable]
    public class StateDefault : LeftNavigationRootState
    {
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="LeftNavigation.MenuTreeNode"/>
        /// </summary>
        public override UIState UiStateControlTreeNode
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
