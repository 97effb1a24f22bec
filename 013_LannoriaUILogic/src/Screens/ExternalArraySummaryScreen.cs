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
        private bool entered = false;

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
            get { return Params.currentProject.Equipment.Node.RAIDs.Count; }
        }

        public override string getName()
        {
            return "ExternalArraySummaryScreen";
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ExternalArrays.ToString(); }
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
            // Copy and Delete act on the arrays the form marked selected.
            TopologyNode topology = Params.currentProject.Equipment.Node;
            foreach (ExternalArrayInfo info in ctrllstExternalArrayInfoList.UiData.extArrayInfoList)
            {
                if (info.IsSelected && Params.Operation == EnumOperations.OPR_DELETE)
                {
                    topology.RAIDs.Remove(new Guid(info.NodeId));
                }
                else if (info.IsSelected && Params.Operation == EnumOperations.OPR_COPY)
                {
                    topology.RAIDs.Add((RAIDNode) new CloneObject().Copy(topology.RAIDs[new Guid(info.NodeId)]));
                }
            }
            LoadControls();
        }

        private void Bind()
        {
            data.Project = Params.currentProject;
            data.network = Params.currentProject.Equipment;
        }

        private void LoadControls()
        {
            ctrllstExternalArrayInfoList.Load(data.datactrListExternalArrayInfo, state.UiStateControlExternalArraySummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        private void SaveControls()
        {
            data.datactrListExternalArrayInfo = ctrllstExternalArrayInfoList.UiData;
        }
    }
}
