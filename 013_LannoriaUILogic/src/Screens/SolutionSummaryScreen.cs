/*
 * Shows the list of solutions for one design. Bind chooses the design named by Params.NodeID,
 * falling back to the first design and rewriting NodeID to its name, and hands it to the data
 * object. LoadControls and SaveControls then move the solution list between that object and its
 * control.
 */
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

        protected override string PageType
        {
            get { return EnumCommData.NodeType.SolutionSets.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // FindByName is checked first so that the name indexer is used only when a design of
            // that name exists; otherwise design starts as null.
            Lannoria.Project.Design design = Params.currentProject.Designs.FindByName(Params.NodeID).Count > 0 ? Params.currentProject.Designs[Params.NodeID] : null;
            // Without a known design name the page shows the first design.
            if (design == null && Params.currentProject.Designs.Count > 0)
            {
                // Example: with designs A and B and NodeID X, design A is shown and NodeID becomes
                // A, which PageID then returns. With no designs at all, dsgn is set to null.
                design = Params.currentProject.Designs[0];
                Params.NodeID = design.Name;
            }
            data.dsgn = design;
        }

        protected override void LoadControls()
        {
            ctrllstSolutionInfoList.Load(data.datactrListSolutionInfo, state.UiStateControlSolutionSummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrListSolutionInfo = ctrllstSolutionInfoList.UiData;
        }
    }
}
