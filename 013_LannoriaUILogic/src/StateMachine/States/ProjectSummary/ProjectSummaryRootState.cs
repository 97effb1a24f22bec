using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.ProjectSummary
{
    /// <summary>
    /// Base state for the project summary screen. Its three totals have null states until a
    /// subclass overrides them.
    /// </summary>
    [Serializable]
    public class ProjectSummaryRootState
    {
        public ProjectSummaryRootState()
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
        /// Get/Set for UiState of <see cref="ProjectSummary.TotalProjects"/>
        /// </summary>
        public virtual UIState UiStateControlTotalProjects
        {
            // Null means no state is given for the total projects display; assignments are
            // discarded.
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProjectSummary.TotalDesigns"/>
        /// </summary>
        public virtual UIState UiStateControlTotalDesigns
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// Get/Set for UiState of <see cref="ProjectSummary.TotalSolutions"/>
        /// </summary>
        public virtual UIState UiStateControlTotalSolutions
        {
            // Same null default for total solutions.
            get { return null; }
            set { }
        }

    }
}
