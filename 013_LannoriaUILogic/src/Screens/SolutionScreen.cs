/*
 * Shows one solution of a design. Bind finds the solution in the project through
 * Params.ParentNodeid and Params.NodeID, and also hands the data object that design's description.
 * LoadControls fills the name, description, relevance, tape and drive counts, OBDR and ISV
 * support, and the minimum and maximum backup times. SaveControls copies back the seven fields
 * that have state rules; the two backup time controls and the title are only loaded.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Solution;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The SolutionScreen page: its controls are filled from the project through SolutionScreenData.
    /// </summary>
    [Serializable]
    public class SolutionScreen : UIScreen
    {
        private static SolutionScreen instance = null;

        private SolutionScreenData data = new SolutionScreenData();
        private SolutionRootState state = new StateDefault();

        public UIControl ctrllblSolutionName = new UIControl();
        public UIControl ctrllblSolutionDescription = new UIControl();
        public UIControl ctrllblSolutionRelevance = new UIControl();
        public UIControl ctrllblSolutionNumTapes = new UIControl();
        public UIControl ctrllblSolutionNumDrives = new UIControl();
        public UIControl ctrllblSolutionOBDRSupport = new UIControl();
        public UIControl ctrllblSolutionISVSupport = new UIControl();
        public UIControl ctrllblSolutionMinBkupTime = new UIControl();
        public UIControl ctrllblSolutionMaxBkupTime = new UIControl();

        private SolutionScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static SolutionScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new SolutionScreen();
            }
            // Only Params is replaced, so data and state on the shared object carry over to the
            // next request until Bind and the loads overwrite them.
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Solution.ToString(); }
        }

        protected override string PageID
        {
            // The page is identified by the solution's GUID string from NodeID.
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // ParentNodeid keys the design collection, and NodeID must be a GUID string naming a
            // solution of that design; new Guid throws FormatException for any other text.
            data.solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
            // The design is looked up a second time by the same key to read its Description.
            data.strDesignDescription = Params.currentProject.Designs[Params.ParentNodeid].Description;
        }

        protected override void LoadControls()
        {
            ctrllblSolutionName.Load(data.datactrSolutionName, state.UiStateControlSolutionName);
            ctrllblSolutionDescription.Load(data.datactrSolutionDescription, state.UiStateControlSolutionDescription);
            ctrllblSolutionRelevance.Load(data.datactrSolutionRelevance, state.UiStateControlSolutionRelevance);
            ctrllblSolutionNumTapes.Load(data.datactrSolutionNumTapes, state.UiStateControlSolutionNumTapes);
            ctrllblSolutionNumDrives.Load(data.datactrSolutionNumDrives, state.UiStateControlSolutionNumDrives);
            ctrllblSolutionOBDRSupport.Load(data.datactrSolutionOBDRSupport, state.UiStateControlSolutionOBDRSupport);
            ctrllblSolutionISVSupport.Load(data.datactrSolutionISVSupport, state.UiStateControlSolutionISVSupport);
            ctrllblSolutionMinBkupTime.Load(data.datactrSolutionMinBkupTime, null);
            ctrllblSolutionMaxBkupTime.Load(data.datactrSolutionMaxBkupTime, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // Each assignment mirrors one Load call, so adding a field to the page means adding it
            // in both places, except for the load-only time fields.
            data.datactrSolutionName = ctrllblSolutionName.UiData;
            data.datactrSolutionDescription = ctrllblSolutionDescription.UiData;
            data.datactrSolutionRelevance = ctrllblSolutionRelevance.UiData;
            data.datactrSolutionNumTapes = ctrllblSolutionNumTapes.UiData;
            data.datactrSolutionNumDrives = ctrllblSolutionNumDrives.UiData;
            data.datactrSolutionOBDRSupport = ctrllblSolutionOBDRSupport.UiData;
            data.datactrSolutionISVSupport = ctrllblSolutionISVSupport.UiData;
        }
    }
}
