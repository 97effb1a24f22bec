/*
 * Base state for the solution summary: Load and Save are empty, and its single UIState property
 * returns null and discards assignments unless overridden.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.SolutionSummary
{
    [Serializable()]
    public class SolutionSummaryRootState
    {
        public SolutionSummaryRootState()
        {
        }

        public virtual void Load() { }

        public virtual void Save() { }


        public virtual UIState UiStateControlSolutionSummaryInfo
        {
            get { return null; }
            set { }
        }
    }
}
