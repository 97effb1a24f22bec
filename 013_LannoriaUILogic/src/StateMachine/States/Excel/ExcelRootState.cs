/*
 * Base for the Excel screen's UI state: Load and Save are empty, and the title-control property
 * returns null and ignores any assigned value.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Excel
{
    [Serializable]
    public class ExcelRootState
    {
        public ExcelRootState()
        {
        }
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        public virtual UIState UiStateControlTitle
        {
            get { return null; }
            set { }
        }        
    }
}
