using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;

namespace Lannoria.UILogic.StateMachine.States.LeftNavigation
{
    /// <summary>
    /// Base state for the left navigation. The tree node state is null until a subclass overrides
    /// it.
    /// </summary>
    [Serializable]
    public class LeftNavigationRootState
    {
        public LeftNavigationRootState()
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
        /// Get/Set for UiState of <see cref="LeftNavigation.MenuTreeNode"/>
        /// </summary>
        public virtual UIState UiStateControlTreeNode
        {
            // Null means no state is given for the menu tree node.
            get { return null; }
            set { }
        }

    }
}
