/*
 * Lists the project's external disk arrays and applies Copy or Delete to the ones marked in the
 * list. Bind only records the project and its equipment in the screen data, from which
 * LoadControls fills the list and the title. ApplyOperation reads the selections straight from the
 * list control's posted data and changes the topology's RAID collection directly. Count reports
 * the live number of arrays.
 */
using System;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ExternalArraySummary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ExternalArraySummaryScreen page: its controls are filled from the project through ExternalArraySummaryScreenData.
    /// </summary>
    [Serializable]
    public class ExternalArraySummaryScreen : UIScreen
    {
        private static ExternalArraySummaryScreen instance = null;

        private ExternalArraySummaryScreenData data = new ExternalArraySummaryScreenData();
        private ExternalArraySummaryRootState state = new StateDefault();

        public UIControl ctrllstExternalArrayInfoList = new UIControl();

        private ExternalArraySummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ExternalArraySummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ExternalArraySummaryScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// Number of external disk arrays in the project.
        /// </summary>
        public int Count
        {
            // Read from the topology on each call, so it reflects copies and deletions already
            // applied.
            get { return Params.currentProject.Equipment.Node.RAIDs.Count; }
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ExternalArrays.ToString(); }
        }

        protected override void ApplyOperation()
        {
            // Copy and Delete act on the arrays the form marked selected.
            TopologyNode topology = Params.currentProject.Equipment.Node;
            // The loop walks the posted list and changes topology.RAIDs, a different collection,
            // so adding or removing arrays does not disturb the iteration.
            foreach (ExternalArrayInfo info in ctrllstExternalArrayInfoList.UiData.extArrayInfoList)
            {
                if (info.IsSelected && Params.Operation == EnumOperations.OPR_DELETE)
                {
                    // NodeId must parse as a Guid; the array with that key is taken out of the
                    // topology.
                    topology.RAIDs.Remove(new Guid(info.NodeId));
                }
                else if (info.IsSelected && Params.Operation == EnumOperations.OPR_COPY)
                {
                    // The existing array is copied through CloneObject and the copy is added to
                    // the same collection. Operations other than Delete and Copy fall through both
                    // branches and change nothing.
                    topology.RAIDs.Add((RAIDNode) new CloneObject().Copy(topology.RAIDs[new Guid(info.NodeId)]));
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.network = Params.currentProject.Equipment;
        }

        protected override void LoadControls()
        {
            // The list is the only control given a UI state from the default state.
            ctrllstExternalArrayInfoList.Load(data.datactrListExternalArrayInfo, state.UiStateControlExternalArraySummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrListExternalArrayInfo = ctrllstExternalArrayInfoList.UiData;
        }
    }
}
