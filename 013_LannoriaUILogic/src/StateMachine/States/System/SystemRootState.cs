/*
 * Base state for the system controls: Load and Save are empty, and each of the six UIState
 * properties, Back and Next among them, returns null and drops assigned values until a subclass
 * overrides it.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.System
{
    [Serializable()]
    public class SystemRootState
    {
        public SystemRootState()
        {
        }

        public virtual void Load()
        {
        }

        public virtual void Save()
        {
        }

        public virtual UIState UiStateControlExternalDiskArray
        {
            // Only an override can produce a non-null state; StateDefault in this namespace
            // overrides all six getters.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlNetworkComonent
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlManualConnection
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlAutoConnection
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBack
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlNext
        {
            get { return null; }
            set { }
        }
    }
}
