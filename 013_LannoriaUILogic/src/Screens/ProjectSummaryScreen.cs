using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ProjectSummary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ProjectSummaryScreen page: its controls are filled from the project through ProjectSummaryScreenData.
    /// </summary>
    [Serializable]
    public class ProjectSummaryScreen : UIScreen
    {
        private static ProjectSummaryScreen instance = null;

        private ProjectSummaryScreenData data = new ProjectSummaryScreenData();
        private ProjectSummaryRootState state = new StateDefault();
        private bool entered = false;

        public UIControl ctrllblTotalProjects = new UIControl();
        public UIControl ctrllblTotalDesigns = new UIControl();
        public UIControl ctrllblTotlaSolutions = new UIControl();
        public UIControl ctrllblProjectSingleServerData = new UIControl();
        public UIControl ctrllblProjectSanClientTapeAutomationData = new UIControl();
        public UIControl ctrllblProjectLANClientSingleServerData = new UIControl();

        private ProjectSummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ProjectSummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ProjectSummaryScreen();
            }
            instance.Params = Params;
            return instance;
        }

        public override string getName()
        {
            return "ProjectSummaryScreen";
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ProjectSummary.ToString(); }
        }

        protected override string PageID
        {
            get { return ""; }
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
            data.currentProject = Params.currentProject;
            data.strUserID = Params.UserID;
        }

        private void LoadControls()
        {
            ctrllblTotalProjects.Load(data.datactrlblTotalProjects, state.UiStateControlTotalProjects);
            ctrllblTotalDesigns.Load(data.datactrlblTotalDeisgns, state.UiStateControlTotalDesigns);
            ctrllblTotlaSolutions.Load(data.datactrlblTotalSolutions, state.UiStateControlTotalSolutions);
            ctrllblProjectSingleServerData.Load(data.datactrProjectSingleServerUiData, null);
            ctrllblProjectSanClientTapeAutomationData.Load(data.datactrProjectSanClientTapeAutomationUiData, null);
            ctrllblProjectLANClientSingleServerData.Load(data.datactrProjectLANClientSingleServerUiData, null);
        }

        private void SaveControls()
        {
        }
    }
}
