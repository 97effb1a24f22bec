using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.SolutionSummary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The SolutionSummaryScreen page: its controls are filled from the project through SolutionSummaryScreenData.
    /// </summary>
    [Serializable]
    public class SolutionSummaryScreen : UIScreen
    {
        private static SolutionSummaryScreen instance = null;

        private SolutionSummaryScreenData data = new SolutionSummaryScreenData();
        private SolutionSummaryRootState state = new StateDefault();
        private bool entered = false;

        public UIControl ctrllstSolutionInfoList = new UIControl();

        private SolutionSummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static SolutionSummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new SolutionSummaryScreen();
            }
            instance.Params = Params;
            return instance;
        }

        public override string getName()
        {
            return "SolutionSummaryScreen";
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.SolutionSets.ToString(); }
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
            Lannoria.Project.Design design = Params.currentProject.Designs.FindByName(Params.NodeID).Count > 0 ? Params.currentProject.Designs[Params.NodeID] : null;
            // Without a known design name the page shows the first design.
            if (design == null && Params.currentProject.Designs.Count > 0)
            {
                design = Params.currentProject.Designs[0];
                Params.NodeID = design.Name;
            }
            data.dsgn = design;
        }

        private void LoadControls()
        {
            ctrllstSolutionInfoList.Load(data.datactrListSolutionInfo, state.UiStateControlSolutionSummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        private void SaveControls()
        {
            data.datactrListSolutionInfo = ctrllstSolutionInfoList.UiData;
        }
    }
}
