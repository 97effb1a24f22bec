/*
 * Base for the first page's UI states, with empty Load and Save and four control properties (name,
 * location, OK and cancel) that return null and ignore assignments. StateNameDisabled overrides
 * all four.
 */
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.FirstPage
{
    public class FirstPageRootState
    {
        public FirstPageRootState()
        {
        }
        /// <summary>
        /// StateNameDisabled overrides neither hook.
        /// </summary>
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        public virtual UIState UiStateControlName
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlLocation
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlOK
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlCancel
        {
            get { return null; }
            set { }
        }
    }
}
