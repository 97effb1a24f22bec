/*
 * Base state for the internal tape screen, with one UIState property per tape field. Every getter
 * here returns null, every setter discards its value, and Load and Save do nothing; StateDefault
 * overrides the properties to supply real states.
 */
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.InternalTape
{
    public class InternalTapeRootState
    {
        public InternalTapeRootState()
        { }

        public virtual void Load() { }

        public virtual void Save() { }

        public virtual UIState UiStateControlTapeName
        {
            // Callers reading through a getter that is not overridden receive null rather than a
            // UIState object.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlTapeTechnology
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlTapeModel
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlNativeCapacity
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlMountLocation
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlInterface
        {
            get { return null; }
            set { }
        }

    }
}
