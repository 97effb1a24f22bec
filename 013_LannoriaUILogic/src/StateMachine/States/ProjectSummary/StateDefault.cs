/*
 * Default state for the project summary screen: the three total getters each set the one shared
 * uiState to ENABLED and return it, and their setters discard values.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.ProjectSummary
{
    [Serializable]
    public class StateDefault : ProjectSummaryRootState
    {
        /// <summary>
        /// Shared by all three getters, so UiStateControlTotalProjects, UiStateControlTotalDesigns
        /// and UiStateControlTotalSolutions hand back the same object, not three separate ones.
        /// </summary>
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProjectSummary.TotalProjects"/>
        /// </summary>
        public override UIState UiStateControlTotalProjects
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState; 
            }
            // Assignments are dropped, so these properties only ever yield the state that the
            // getter forces to ENABLED.
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProjectSummary.TotalDesigns"/>
        /// </summary>
        public override UIState UiStateControlTotalDesigns
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProjectSummary.TotalSolutions"/>
        /// </summary>
        public override UIState UiStateControlTotalSolutions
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
