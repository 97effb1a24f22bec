/*
 * Shows a solution's bill of material. Bind walks from the current project to the design keyed by
 * ParentNodeid, then to the solution keyed by NodeID, and keeps the project, design, solution and
 * its BillOfMaterial in the screen data. LoadControls then fills the two lists, the hidden ids and
 * the title from that data. SaveControls and ApplyOperation are not overridden here, so nothing
 * entered on this page is written back by this class.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Excel;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ExcelScreen page: its controls are filled from the project through ExcelScreenData.
    /// </summary>
    [Serializable]
    public class ExcelScreen : UIScreen
    {
        /// <summary>
        /// Static, so a single ExcelScreen and its data object are shared by every request for as
        /// long as the type lives.
        /// </summary>
        private static ExcelScreen instance = null;

        private ExcelScreenData data = new ExcelScreenData();
        private ExcelRootState state = new StateDefault();

        public UIControl ctrllstBOMInfo = new UIControl();
        public UIControl ctrllstAccessoryInfo = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();

        private ExcelScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ExcelScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ExcelScreen();
            }
            // Params is replaced on each call, so a later request overwrites the parameters that
            // an earlier caller's reference sees.
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Excel.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.design = Params.currentProject.Designs[Params.ParentNodeid];
            // NodeID must be a Guid string, or the Guid constructor throws; ParentNodeid is used
            // as the Designs key as it stands.
            data.solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
            data.Bom = data.solution.BillOfMaterial;
        }

        protected override void LoadControls()
        {
            // Each control gets null as its second argument, so none takes anything from the state
            // field.
            ctrllstBOMInfo.Load(data.datactrBOMInfo, null);
            ctrllstAccessoryInfo.Load(data.datactrAccessoryInfo, null);
            ctrlhidNodeID.Load(data.datactrNodeIDUiData, null);
            ctrlhidParentNodeID.Load(data.datactrParentNodeIDUiData, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }
    }
}
