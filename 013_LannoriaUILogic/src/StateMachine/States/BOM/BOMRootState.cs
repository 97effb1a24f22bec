/*
 * Base for the BOM screen's UI states, with empty Load and Save and four control properties (BOM,
 * DELETE, Accessory and ADD) that return null and discard assignments. StateDefault overrides all
 * four to give concrete states.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.BOM
{
    [Serializable]
    public class BOMRootState
    {
        public BOMRootState()
        {
        }

        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        /// <summary>
        /// A plain BOMRootState yields null here, so callers must check before reading the state.
        /// </summary>
        public virtual UIState UiStateControlBOM
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlDELETE
        {
            get { return null; }
            set { }
        }

        public virtual UIState UiStateControlAccessory
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlADD
        {
            get { return null; }
            set { }
        }
    }
}
