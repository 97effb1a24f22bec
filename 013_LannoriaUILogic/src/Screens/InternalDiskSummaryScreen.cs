using System;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.InternalDiskSummary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The InternalDiskSummaryScreen page: its controls are filled from the project through InternalDiskSummaryScreenData.
    /// </summary>
    [Serializable]
    public class InternalDiskSummaryScreen : UIScreen
    {
        private static InternalDiskSummaryScreen instance = null;

        private InternalDiskSummaryScreenData data = new InternalDiskSummaryScreenData();
        private InternalDiskSummaryRootState state = new StateDefault();
        private bool entered = false;

        public UIControl ctrllstInternalDiskInfoList = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();

        private InternalDiskSummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static InternalDiskSummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new InternalDiskSummaryScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// Number of internal disks of the server in Params.ParentNodeid.
        /// </summary>
        public int Count
        {
            get { return Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)].HardDiskInternal.Count; }
        }

        public override string getName()
        {
            return "InternalDiskSummaryScreen";
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.InternalDisks.ToString(); }
        }

        protected override string PageID
        {
            get { return Params.ParentNodeid; }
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
            // Copy and Delete act on the disks the form marked selected.
            ServerNode server = data.computer;
            foreach (InternalDiskInfo info in ctrllstInternalDiskInfoList.UiData.internalDiskInfoList)
            {
                if (!info.IsSelected)
                {
                    continue;
                }
                HardDiskNode disk = server.HardDiskInternal[new Guid(info.NodeId)];
                if (disk == null)
                {
                    continue;
                }
                if (Params.Operation == EnumOperations.OPR_DELETE)
                {
                    server.HardDiskInternal.Remove(disk.GUID);
                }
                else if (Params.Operation == EnumOperations.OPR_COPY)
                {
                    server.HardDiskInternal.Add((HardDiskNode) new CloneObject().Copy(disk));
                }
            }
            LoadControls();
        }

        private void Bind()
        {
            data.Project = Params.currentProject;
            data.strParentNodeID = Params.ParentNodeid;
            data.computer = Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)];
        }

        private void LoadControls()
        {
            ctrllstInternalDiskInfoList.Load(data.datactrListInternalDiskSummaryInfo, state.UiStateControlInternalDiskSummary);
            ctrlhidParentNodeID.Load(data.datactrParentNodeID, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        private void SaveControls()
        {
            data.datactrListInternalDiskSummaryInfo = ctrllstInternalDiskInfoList.UiData;
        }
    }
}
