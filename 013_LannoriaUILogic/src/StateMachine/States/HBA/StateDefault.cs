/*
 * Default UI state for the HBA screen, in which the name, HBA, model and info controls are all
 * reported ENABLED. Each getter assigns ENABLED to one shared uiState field and returns that
 * field. Setters are empty, and Load and Save stay the base's empty hooks.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;
using Lannoria.UILogic.Screens.Control;


namespace Lannoria.UILogic.StateMachine.States.HBA
{
    [Serializable]
    public class StateDefault : HBARootState
    {
        /// <summary>
        /// Allocated once and reused by all four getters, so after any read its state is ENABLED.
        /// </summary>
        UIState uiState = new UIState();
        public StateDefault()
        {
        }

        #region IHBARootState Members

        public override UIState UiStateControlHBAName
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }

        public override UIState UiStateControlHBA
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }

        public override UIState UiStateControlHBAModel
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }

        public override UIState UiStateControlHBAInfo
        {
            get
            {
                uiState.state = EnumState.ENABLED;
                return this.uiState;
            }
            set
            {
            }
        }
        #endregion
    }
}
