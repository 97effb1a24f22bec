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
        private static AuditScreen instance = null;

        private AuditScreenData data = new AuditScreenData();
        private AuditRootState state = new StateDefault();
        private bool entered = false;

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
            instance.Params = Params;
            return instance;
        }

        public override string getName()
        {
            return "AuditScreen";
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Audit.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        public override void EnterScreen()
        {
            Bind();
            state.Load();
            LoadControls();
            entered = true;
        }

        /// <summary>
        /// Writes what the form left in the controls back through the transporter, to the nodes
        /// bound by the last EnterScreen. Nothing is written before the screen was entered.
        /// </summary>
        public override void ExitScreen()
        {
            if (!entered)
            {
                return;
            }
            SaveControls();
            state.Save();
        }

        public override void RefreshScreen()
        {
            if (!entered)
            {
                EnterScreen();
                return;
            }
            SaveControls();
            Bind();
            LoadControls();
        }

        private void Bind()
        {
            data.Project = Params.currentProject;
            data.Network = SimulatedSolution();
        }

        private void LoadControls()
        {
            ctrltxtAnnualGrowth.Load(data.datactrtxtAnnualGrowth, state.UiStateControltxtAnlGrowth);
            ctrltxtEstimatedValue.Load(data.datactrlblEstimatedValue, state.UiStateControlEstimateValue);
            ctrllstAuditInfo.Load(data.datactrAuditInfo, state.UiStateControlAuditInfo);
        }

        private void SaveControls()
        {
            data.datactrtxtAnnualGrowth = ctrltxtAnnualGrowth.UiData;
        }
    }
}
