/*
 * Edits one internal disk of a server through its first volume. Bind finds the server from
 * ParentNodeid and records its id and name for the page. When NodeID is empty, Bind first adds a
 * new disk with one volume to the server. It then binds the disk and its first volume, which
 * LoadControls and SaveControls move to and from the controls. PageID comes from the bound disk,
 * so it names the new disk once one has been created.
 */
using System;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.InternalDiskDetails;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The InternalDiskDetailsScreen page: its controls are filled from the project through InternalDiskDetailsScreenData.
    /// </summary>
    [Serializable]
    public class InternalDiskDetailsScreen : UIScreen
    {
        /// <summary>
        /// Single shared screen; its data and state are shared by every request.
        /// </summary>
        private static InternalDiskDetailsScreen instance = null;

        private InternalDiskDetailsScreenData data = new InternalDiskDetailsScreenData();
        private InternalDiskDetailsRootState state = new StateDefault();

        public UIControl ctrltxtVolumeName = new UIControl();
        public UIControl ctrltxtDriveCapacity = new UIControl();
        public UIControl ctrltxtGblAnnGrowth = new UIControl();
        public UIControl ctrlddlWorkload = new UIControl();
        public UIControl ctrlchkDiskSharing = new UIControl();
        public UIControl ctrltxtRmtUsrPrcntDiskBw = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();

        private InternalDiskDetailsScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static InternalDiskDetailsScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new InternalDiskDetailsScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.InternalDisk.ToString(); }
        }

        protected override string PageID
        {
            get { return data.internaldisk.GUID.ToString(); }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // ParentNodeid must be the Guid string of a server in the equipment.
            ServerNode server = Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)];
            data.strParentNodeID = Params.ParentNodeid;
            data.strParentNodeName = server.Name;
            // An empty NodeID asks for a new internal disk with one volume.
            if (Params.NodeID == null || Params.NodeID == string.Empty)
            {
                // Named one past the server's current internal disk count. For example, a server
                // with one internal disk gets "Disk 2".
                HardDiskNode newDisk = new HardDiskNode("Disk " + (server.HardDiskInternal.Count + 1).ToString(), server);
                // The disk is added to the server before its volume is created; the volume, named
                // "Volume", has the disk as its parent.
                server.HardDiskInternal.Add(newDisk);
                newDisk.Volumes.Add(new VolumeNode("Volume", newDisk));
                // Writing the GUID back into Params lets the lookup below, and later readers of
                // this Parameters object, find the created disk.
                Params.NodeID = newDisk.GUID.ToString();
            }
            data.internaldisk = server.HardDiskInternal[new Guid(Params.NodeID)];
            // Starts at null so a disk without volumes binds no volume. The loop takes only the
            // first volume the collection yields and stops.
            data.volume = null;
            foreach (VolumeNode volume in data.internaldisk.Volumes)
            {
                data.volume = volume;
                break;
            }
        }

        protected override void LoadControls()
        {
            // Editable controls get UI states from the default state; the hidden ids and the title
            // get null.
            ctrltxtVolumeName.Load(data.datactrtxtVolumeName, state.UiStateControlVolName);
            ctrltxtDriveCapacity.Load(data.datactrtxtDriveCapacity, state.UiStateControlDriveCapacity);
            ctrltxtGblAnnGrowth.Load(data.datactrtxtGblAnnGrowth, state.UiStateControlGblAnnGrowth);
            ctrlddlWorkload.Load(data.datactrddlWorkload, state.UiStateControlWorkload);
            ctrlchkDiskSharing.Load(data.datactrchkDiskSharedByComp, state.UiStateControlDiskSharing);
            ctrltxtRmtUsrPrcntDiskBw.Load(data.datactrtxtRmtUsrPercentBnadWidth, state.UiStateControlRmtUsrPrcntDiskBw);
            ctrlhidNodeID.Load(data.datactrhidNodeID, null);
            ctrlhidParentNodeID.Load(data.datactrhidParentNodeID, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // The hidden ids and the title are not read back from the controls.
            data.datactrtxtVolumeName = ctrltxtVolumeName.UiData;
            data.datactrtxtDriveCapacity = ctrltxtDriveCapacity.UiData;
            data.datactrtxtGblAnnGrowth = ctrltxtGblAnnGrowth.UiData;
            data.datactrddlWorkload = ctrlddlWorkload.UiData;
            data.datactrchkDiskSharedByComp = ctrlchkDiskSharing.UiData;
            data.datactrtxtRmtUsrPercentBnadWidth = ctrltxtRmtUsrPrcntDiskBw.UiData;
        }
    }
}
