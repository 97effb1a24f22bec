/*
 * Bill of material page logic kept in one shared instance. Bind finds the design by the parent
 * node id and the solution by the node id parsed as a GUID, then takes that solution's
 * BillOfMaterial. ApplyOperation edits that bill from the selection flags in the two list
 * controls. LoadControls fills five controls plus the title, and SaveControls copies both lists
 * back into BOMScreenData.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.BOM;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The BOMScreen page: its controls are filled from the project through BOMScreenData.
    /// </summary>
    [Serializable]
    public class BOMScreen : UIScreen
    {
        /// <summary>
        /// Shared by all requests; getInstance replaces its Params each time.
        /// </summary>
        private static BOMScreen instance = null;

        private BOMScreenData data = new BOMScreenData();
        private BOMRootState state = new StateDefault();

        public UIControl ctrllstBOMInfo = new UIControl();
        public UIControl ctrllstAccessoryInfo = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();
        public UIControl ctrltxtRegion = new UIControl();

        private BOMScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static BOMScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new BOMScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.BOM.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.NodeID; }
        }

        protected override void ApplyOperation()
        {
            // Copy moves selected accessories into the bill, delete removes selected rows, and any
            // other operation changes nothing.
            if (Params.Operation == EnumOperations.OPR_COPY)
            {
                // Adds the accessories the form marked selected to the bill of material.
                foreach (BOMInfo info in ctrllstAccessoryInfo.UiData.bomInfoList)
                {
                    // The Contains check guards the indexer lookup: a selected part number that is
                    // not in the accessory list is skipped.
                    if (info.IsSelected && data.Bom.AccessoriesList.Contains(info.PartNumber))
                    {
                        data.Bom.BOMList.Add(info.PartNumber, data.Bom.AccessoriesList[info.PartNumber]);
                    }
                }
            }
            else if (Params.Operation == EnumOperations.OPR_DELETE)
            {
                // Removes the devices the form marked selected from the bill of material.
                foreach (BOMInfo info in ctrllstBOMInfo.UiData.bomInfoList)
                {
                    if (info.IsSelected)
                    {
                        data.Bom.BOMList.Remove(info.PartNumber);
                    }
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.design = Params.currentProject.Designs[Params.ParentNodeid];
            // new Guid throws a FormatException when NodeID is not a GUID string, so this screen
            // needs a solution node id.
            data.solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
            data.Bom = data.solution.BillOfMaterial;
        }

        protected override void LoadControls()
        {
            ctrllstBOMInfo.Load(data.datactrBOMInfo, state.UiStateControlBOM);
            ctrllstAccessoryInfo.Load(data.datactrAccessoryInfo, state.UiStateControlAccessory);
            // The hidden ids, region and title get a null state, which UIControl.Load takes as
            // leaving each control's earlier state untouched.
            ctrlhidNodeID.Load(data.datactrNodeIDUiData, null);
            ctrlhidParentNodeID.Load(data.datactrParentNodeIDUiData, null);
            ctrltxtRegion.Load(data.datactrtxtRegion, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // Both list controls are stored back into BOMScreenData; the hidden ids and region are
            // not.
            data.datactrBOMInfo = ctrllstBOMInfo.UiData;
            data.datactrAccessoryInfo = ctrllstAccessoryInfo.UiData;
        }
    }
}
