/*
 * Base for the HBA screen's UI states, with empty Load and Save and four control properties (HBA
 * name, HBA, HBA model and the info control) that return null and discard assignments. The HBA
 * StateDefault overrides all four with ENABLED.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.Screens.Control.UIState;


namespace Lannoria.UILogic.StateMachine.States.HBA
{
    [Serializable]
    public class HBARootState
    {
        public HBARootState()
        {
        }
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        /// <summary>
        /// Reading through a plain HBARootState yields null here.
        /// </summary>
        public virtual UIState UiStateControlHBAName
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlHBA
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlHBAModel
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// btnInfo
        /// </summary>
        public virtual UIState UiStateControlHBAInfo
        {
            get { return null; }
            set { }
        }
    }
}
