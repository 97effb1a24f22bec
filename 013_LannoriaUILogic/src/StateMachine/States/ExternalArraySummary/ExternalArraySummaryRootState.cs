/*
 * Base for the external array summary screen's UI state: empty Load and Save hooks, and an
 * info-control property that returns null and ignores assignments until it is overridden.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ExternalArraySummary
{
    [Serializable]
    public class ExternalArraySummaryRootState
    {
        public ExternalArraySummaryRootState()
        {
        }
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        public virtual UIState UiStateControlExternalArraySummaryInfo
        {
            get { return null; }
            set { }
        }        
    }
}
