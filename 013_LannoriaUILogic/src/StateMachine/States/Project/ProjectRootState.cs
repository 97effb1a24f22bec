using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.Project
{
    /// <summary>
    /// Base state for the project screen. Its several tree-related properties all point at the same
    /// tree view display, but each returns null here.
    /// </summary>
    [Serializable]
    public class ProjectRootState
    {
        public ProjectRootState()
        { }

        /// <summary>
        /// Called when the state is initially created and whenever the values
        /// in the datareader change externally. 
        /// </summary>
        public virtual void Load()
        { }

        /// <summary>
        /// Called whenever data in the present state needs to be saved to the underlying
        /// storage (e.g. database).  Anticipated usage is that the logic will call Common
        /// service classes like DiskHeader which allow us to specify data to be saved in 
        /// abstracted form (no SQL knowledge needed).  Our implementation of Save should then
        /// call the underlying datareader's Save() operation to commit the changes
        /// to database.
        /// </summary>
        public virtual void Save()
        {

        }
        /// <summary>
        /// Get/Set for UiState of <see cref="Project.Created"/>
        /// </summary>
        public virtual UIState UiStateControlCreationDate
        {
            // Null means no state is given for the creation date.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.Modified"/>
        /// </summary>
        public virtual UIState UiStateControlModifiedDate
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlComputers
        {
            // Each tree category has its own property so its state can differ from the others, as
            // the default state does for external tapes.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlExternalDisks
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlHBASAN
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlExternalAutomation
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlSANInfrastructure
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlExternalTapes
        {
            // Null default like the other categories.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlLANInfrastructure
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="Project.TreeViewDisplay"/>
        /// </summary>
        public virtual UIState UiStateControlProjectInfo
        {
            get { return null; }
            set { }
        }

    }
}
