/*
 * Backs the diagram page of one solution. Bind puts into VisioScreenData the design from
 * Params.ParentNodeid, the solution from the GUID in Params.NodeID, and that solution's bill of
 * material. LoadControls fills only the hidden node ids and the title. Unlike SummaryScreen, it
 * runs no simulation, and with no SaveControls override it writes nothing back.
 */
using System;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Visio;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The VisioScreen page: its controls are filled from the project through VisioScreenData.
    /// </summary>
    [Serializable]
    public class VisioScreen : UIScreen
    {
        private static VisioScreen instance = null;

        private VisioScreenData data = new VisioScreenData();
        private VisioRootState state = new StateDefault();

        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();

        private VisioScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static VisioScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new VisioScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Visio.ToString(); }
        }

        protected override string PageID
        {
            // Name is "Visio$" followed by the solution GUID.
            get { return Params.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.design = Params.currentProject.Designs[Params.ParentNodeid];
            // new Guid throws FormatException unless NodeID is in GUID form.
            data.solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
            data.Bom = data.solution.BillOfMaterial;
        }

        protected override void LoadControls()
        {
            // The hidden ids give the form the parent and node to send with its next request; no
            // state applies to them.
            ctrlhidNodeID.Load(data.datactrNodeIDUiData, null);
            ctrlhidParentNodeID.Load(data.datactrParentNodeIDUiData, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }
    }
}
