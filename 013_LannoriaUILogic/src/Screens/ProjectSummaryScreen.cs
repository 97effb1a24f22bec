/*
 * Feeds the project summary page: getInstance hands back the one shared screen object after
 * storing the request's Parameters, Bind points the data object at the current project and user,
 * and LoadControls passes each label its value from that data object. The three total labels also
 * get a rule from the default state object, while the three per-configuration data labels get null
 * instead. Nothing is read back from the controls here, since there is no SaveControls.
 */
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
        /// <summary>
        /// Shared by every call to getInstance, so the data and state fields on it live across
        /// requests and keep whatever an earlier request left until Bind or a load replaces it.
        /// </summary>
        private static ProjectSummaryScreen instance = null;

        private ProjectSummaryScreenData data = new ProjectSummaryScreenData();
        private ProjectSummaryRootState state = new StateDefault();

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

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ProjectSummary.ToString(); }
        }

        protected override void Bind()
        {
            // Project and currentProject both receive the same project object.
            data.Project = Params.currentProject;
            data.currentProject = Params.currentProject;
            data.strUserID = Params.UserID;
        }

        protected override void LoadControls()
        {
            ctrllblTotalProjects.Load(data.datactrlblTotalProjects, state.UiStateControlTotalProjects);
            ctrllblTotalDesigns.Load(data.datactrlblTotalDeisgns, state.UiStateControlTotalDesigns);
            ctrllblTotlaSolutions.Load(data.datactrlblTotalSolutions, state.UiStateControlTotalSolutions);
            ctrllblProjectSingleServerData.Load(data.datactrProjectSingleServerUiData, null);
            ctrllblProjectSanClientTapeAutomationData.Load(data.datactrProjectSanClientTapeAutomationUiData, null);
            ctrllblProjectLANClientSingleServerData.Load(data.datactrProjectLANClientSingleServerUiData, null);
        }
    }
}
