/*
 * Base server state with no behaviour of its own: Load and Save are empty, and each of the nine
 * UIState properties returns null and discards whatever is assigned, so a subclass decides a
 * control's state by overriding only the getters it needs.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Server
{
    [Serializable()]
    public class ServerRootState
    {
        public virtual void Load ()
        {
        }

        public virtual void Save ()
        {
        }

        public virtual UIState UiStateControlServerName
        {
            // Null means this level defines no state; any property a subclass leaves unoverridden
            // yields null to its reader.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlModelName
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlServerModelName
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlOS
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlClusterSupport
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlClusterName
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlDiskController
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlMaximumSlot
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlDiskConfig
        {
            get { return null; }
            set { }
        }
    }
}
