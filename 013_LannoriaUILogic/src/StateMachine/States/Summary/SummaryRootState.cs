/*
 * Base state for the summary controls: Load and Save are empty, and each of the seven UIState
 * properties returns null and discards what is assigned, leaving StateDefault in this namespace to
 * supply ENABLED values by overriding all of them.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Summary
{
    [Serializable()]
    public class SummaryRootState
    {
        public SummaryRootState()
        {
        }

        public virtual void Load() { }

        public virtual void Save() { }


        public virtual UIState UiStateControlDataProtectionSw
        {
            // Null here stands for no defined state; readers see it only through instances whose
            // type does not override the getter.
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlSupportedDataProtectionSw
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlServerCount
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlServerList
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlVolumeList
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlScheduleList
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlBOMList
        {
            get { return null; }
            set { }
        }
    }
}
