/*
 * Lists the internal hard disks of one server and lets the user copy or delete the rows marked
 * selected. The server is picked by the GUID string in Params.ParentNodeid. Bind points the screen
 * data at the project and that server, LoadControls fills the disk list and the title from the
 * data, and SaveControls hands the list's edited values back. ApplyOperation reads the selection
 * from the list control and works on the server that Bind stored, so Bind must have run on the
 * same instance first.
 */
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
        /// <summary>
        /// All callers share this instance, so data, state and the controls keep their values from
        /// one request to the next; only Params is replaced.
        /// </summary>
        private static InternalDiskSummaryScreen instance = null;

        private InternalDiskSummaryScreenData data = new InternalDiskSummaryScreenData();
        private InternalDiskSummaryRootState state = new StateDefault();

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
            // The server is looked up again on each read, and new Guid throws if ParentNodeid is
            // not in GUID format.
            get { return Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)].HardDiskInternal.Count; }
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.InternalDisks.ToString(); }
        }

        protected override string PageID
        {
            // The page is identified by the parent server's GUID string.
            get { return Params.ParentNodeid; }
        }

        protected override void ApplyOperation()
        {
            // Copy and Delete act on the disks the form marked selected.
            ServerNode server = data.computer;
            // Each row names its disk by a GUID string in NodeId, and rows whose disk is not found
            // are skipped.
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
                // Any operation other than Delete or Copy leaves the server unchanged.
                if (Params.Operation == EnumOperations.OPR_DELETE)
                {
                    server.HardDiskInternal.Remove(disk.GUID);
                }
                else if (Params.Operation == EnumOperations.OPR_COPY)
                {
                    // CloneObject builds the copy from the existing disk, and the copy is added to
                    // the same server.
                    server.HardDiskInternal.Add((HardDiskNode) new CloneObject().Copy(disk));
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.strParentNodeID = Params.ParentNodeid;
            data.computer = Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)];
        }

        protected override void LoadControls()
        {
            ctrllstInternalDiskInfoList.Load(data.datactrListInternalDiskSummaryInfo, state.UiStateControlInternalDiskSummary);
            ctrlhidParentNodeID.Load(data.datactrParentNodeID, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrListInternalDiskSummaryInfo = ctrllstInternalDiskInfoList.UiData;
        }
    }
}
