/*
 * Base state for the server summary: Load and Save are empty, and its one UIState property returns
 * null and ignores assignments unless a subclass overrides it.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ServerSummary
{
    [Serializable]
    public class ServerSummaryRootState
    {
        public ServerSummaryRootState()
        {
        }

        public virtual void Load() { }

        public virtual void Save() { }


        public virtual UIState UiStateControlServerSummaryInfo
        {
            get { return null; }
            set { }
        }
    }
}
