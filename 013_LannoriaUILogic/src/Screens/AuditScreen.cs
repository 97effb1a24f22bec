/*
 * Audit page logic kept in one shared instance: getInstance hands it the request's Parameters,
 * Bind points AuditScreenData at the current project and at SimulatedSolution's result,
 * LoadControls fills three controls from that data with the default state's settings, and
 * SaveControls writes back only the annual growth value.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Audit;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The AuditScreen page: its controls are filled from the project through AuditScreenData.
    /// </summary>
    [Serializable]
    public class AuditScreen : UIScreen
    {
        /// <summary>
        /// Created on the first getInstance call and then kept, so every request works on the same
        /// data and controls.
        /// </summary>
        private static AuditScreen instance = null;

        private AuditScreenData data = new AuditScreenData();
        private AuditRootState state = new StateDefault();

        public UIControl ctrltxtAnnualGrowth = new UIControl();
        public UIControl ctrltxtEstimatedValue = new UIControl();
        public UIControl ctrllstAuditInfo = new UIControl();

        private AuditScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static AuditScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new AuditScreen();
            }
            // Overwritten on every call, so PageID and Bind always read the most recent request's
            // Parameters.
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Audit.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.Network = SimulatedSolution();
        }

        protected override void LoadControls()
        {
            ctrltxtAnnualGrowth.Load(data.datactrtxtAnnualGrowth, state.UiStateControltxtAnlGrowth);
            ctrltxtEstimatedValue.Load(data.datactrlblEstimatedValue, state.UiStateControlEstimateValue);
            ctrllstAuditInfo.Load(data.datactrAuditInfo, state.UiStateControlAuditInfo);
        }

        protected override void SaveControls()
        {
            // Only the annual growth text is stored back here; the estimated value and the audit
            // list are loaded but not read back by this method.
            data.datactrtxtAnnualGrowth = ctrltxtAnnualGrowth.UiData;
        }
    }
}
