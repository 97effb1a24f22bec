/*
 * Base state for the solution controls: Load and Save are empty, and each of the eight UIState
 * properties returns null and ignores assignments, so a subclass such as the default solution
 * state supplies real values by overriding getters.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Solution
{
    [Serializable()]
    public class SolutionRootState
    {
        public SolutionRootState()
        {
        }

        public virtual void Load()
        {
        }

        public virtual void Save()
        {
        }

        public virtual UIState UiStateControlSolutionName
        {
            // A reader gets null whenever the runtime state does not override this getter, so code
            // holding a SolutionRootState reference cannot assume a UIState is present.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSolutionDescription
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSolutionRelevance
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSolutionReference
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSolutionNumTapes
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSolutionNumDrives
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSolutionOBDRSupport
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSolutionISVSupport
        {
            get { return null; }
            set { }
        }
    }
}
