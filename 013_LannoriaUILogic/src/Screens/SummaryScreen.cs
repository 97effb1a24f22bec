/*
 * Shows one solution of a design. Bind looks up the design by Params.ParentNodeid and the solution
 * by the GUID in Params.NodeID, takes the solution's bill of material, and has the engine simulate
 * the solution. LoadControls then fills the summary labels and lists from SummaryScreenData, using
 * the state's control states. One object serves every request, so the transporter and state
 * persist while Params is replaced. SaveControls is not overridden, so ExitScreen writes nothing
 * back, and RefreshScreen's default ApplyOperation binds again, simulating the solution anew.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Summary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The SummaryScreen page: its controls are filled from the project through SummaryScreenData.
    /// </summary>
    [Serializable]
    public class SummaryScreen : UIScreen
    {
        /// <summary>
        /// Created by getInstance on first use and never reset in the code here.
        /// </summary>
        private static SummaryScreen instance = null;

        /// <summary>
        /// Holds the nodes from the latest Bind. getInstance changes only Params, so until
        /// EnterScreen or RefreshScreen binds again, this still points at the previous request's
        /// solution.
        /// </summary>
        private SummaryScreenData data = new SummaryScreenData();
        private SummaryRootState state = new StateDefault();

        public UIControl ctrllblDataProtectionSW = new UIControl();
        public UIControl ctrllstSupportedDataProtectionSW = new UIControl();
        public UIControl ctrllblServerCount = new UIControl();
        public UIControl ctrllstServerSummary = new UIControl();
        public UIControl ctrllstVolumeSummary = new UIControl();
        public UIControl ctrllstScheduleSummary = new UIControl();
        public UIControl ctrllstBOMSummary = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();

        private SummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static SummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new SummaryScreen();
            }
            // Replaced on every call, so PageID and Bind read the newest request. The base class's
            // entered flag is not reset, so a later RefreshScreen binds and loads without calling
            // EnterScreen.
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Summary.ToString(); }
        }

        protected override string PageID
        {
            // With NodeID holding a solution GUID g, Name becomes "Summary$" followed by g.
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.design = Params.currentProject.Designs[Params.ParentNodeid];
            // new Guid throws FormatException unless NodeID is in GUID form, so this page needs
            // the solution's GUID, not its name.
            data.solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
            data.Bom = data.solution.BillOfMaterial;
            // A full simulation runs on every Bind, including each RefreshScreen through
            // ApplyOperation.
            data.Network = SimulatedSolution();
        }

        protected override void LoadControls()
        {
            ctrllblDataProtectionSW.Load(data.datactrUiDataProtectionSWName, state.UiStateControlDataProtectionSw);
            ctrllstSupportedDataProtectionSW.Load(data.datactrSupportedUiDataProtectionSW, state.UiStateControlSupportedDataProtectionSw);
            ctrllblServerCount.Load(data.datactrServerCount, state.UiStateControlServerCount);
            ctrllstServerSummary.Load(data.datactrServerSumamry, state.UiStateControlServerList);
            ctrllstVolumeSummary.Load(data.datactrVolumeSumamry, state.UiStateControlVolumeList);
            ctrllstScheduleSummary.Load(data.datactrScheduleSumamry, state.UiStateControlScheduleList);
            ctrllstBOMSummary.Load(data.datactrBOMSumamry, state.UiStateControlBOMList);
            // Hidden fields hand the node ids to the form for its next request; they and the title
            // take no state.
            ctrlhidNodeID.Load(data.datactrNodeIDUiData, null);
            ctrlhidParentNodeID.Load(data.datactrParentNodeIDUiData, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }
    }
}
