/*
 * Base state for the title control: Load and Save are empty, and the title property returns null
 * and discards assignments unless overridden.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Visio
{
    [Serializable()]
    public class VisioRootState
    {
        public VisioRootState()
        {
        }

        public virtual void Load() { }

        public virtual void Save() { }


        public virtual UIState UiStateControlTitle
        {
            get { return null; }
            set { }
        }
    }
}
