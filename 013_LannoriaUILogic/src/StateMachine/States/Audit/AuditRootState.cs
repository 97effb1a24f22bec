/*
 * Base for the audit screen's UI states: Load and Save do nothing, and each of the four control
 * properties returns null and ignores assignments. StateDefault overrides the properties to report
 * a state, so a caller reading through this base type must handle null.
 */
using Lannoria.UILogic.Screens.Control.UIState;

namespace Lannoria.UILogic.StateMachine.States.Audit
{
    public class AuditRootState
    {
        public AuditRootState()
        {
        }
        /// <summary>
        /// Empty virtual hook that the audit StateDefault does not override.
        /// </summary>
        public virtual void Load()
        {
        }
        public virtual void Save()
        {
        }

        public virtual UIState UiStateControltxtAnlGrowth
        {
            get { return null; }
            set { }
        }
        public virtual UIState UiStateControlEstimate
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// txtEstimateValue
        /// </summary>
        public virtual UIState UiStateControlEstimateValue
        {
            get { return null; }
            set { }
        }
        /// <summary>
        /// Info Button
        /// </summary>
        public virtual UIState UiStateControlAuditInfo
        {
            get { return null; }
            set { }
        }
    }
}
