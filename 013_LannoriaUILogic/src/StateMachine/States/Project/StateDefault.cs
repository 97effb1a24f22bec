using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Project
{
    /// <summary>
    /// Default project state: everything reports ENABLED except the external tapes category, which
    /// reports DISABLED.
    /// </summary>
    [Serializable]
    public class StateDefault : ProjectRootState
    {
        /// <summary>
        /// Shared by all getters. Reading ExternalTapes leaves a held reference DISABLED until
        /// another getter sets it back.
        /// </summary>
        private UIState uiState = new UIState();
        public StateDefault()
        { }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.Created"/>
        /// </summary>
        public override UIState UiStateControlCreationDate
        {
            get 
            {
                // Set on every read because ExternalTapes may have left the shared instance
                // DISABLED.
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            // Writes are dropped.
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.Modified"/>
        /// </summary>
        public override UIState UiStateControlModifiedDate
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlComputers
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlExternalDisks
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlHBASAN
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlExternalAutomation
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlSANInfrastructure
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlExternalTapes
        {
            get 
            {
                // External tapes is the only project control that starts disabled.
                uiState.state = EnumState.DISABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlLANInfrastructure
        {
            get 
            {
                uiState.state = EnumState.ENABLED;
                return uiState;
            }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public override UIState UiStateControlProjectInfo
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
