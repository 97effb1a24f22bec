using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.ExternalTapeSummary
{
    /// <summary>
    /// This is the UI state definitions for the ExternalTapeSummary screen.
    /// </summary>
    /// 
    public class ExternalTapeSummaryRootState
    {
        /// <summary>
        /// The constructor does nothing. All controls stay null unless overridden.
        /// </summary>
        public ExternalTapeSummaryRootState()
        {
        }
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        /// <summary>
        /// The setter ignores its value.
        /// </summary>
        public virtual UIState UiStateControlExternalTapeSummaryInfo
        {
            get { return null; }
            set { }
        }
    }
}
