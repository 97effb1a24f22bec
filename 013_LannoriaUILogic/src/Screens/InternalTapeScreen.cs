/*
 * Edits one internal tape drive of a server named by the GUID string in Params.ParentNodeid. Bind
 * chooses the drive and stores it, with the project and server, in the screen data. It takes the
 * drive in Params.NodeID when one is given, else the first one found, else a fresh drive that it
 * adds to the server. LoadControls fills the name, technology, model, capacity, mount, interface
 * and hidden ID fields from that data with their state rules. SaveControls copies the visible
 * fields back; the hidden node IDs are loaded but not saved.
 */
using System;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.InternalTape;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The InternalTapeScreen page: its controls are filled from the project through InternalTapeScreenData.
    /// </summary>
    [Serializable]
    public class InternalTapeScreen : UIScreen
    {
        /// <summary>
        /// One instance serves every request, so data and state hold whatever the last request left
        /// in them.
        /// </summary>
        private static InternalTapeScreen instance = null;

        private InternalTapeScreenData data = new InternalTapeScreenData();
        private InternalTapeRootState state = new StateDefault();

        public UIControl ctrltxtTapeName = new UIControl();
        public UIControl ctrlddlTapeTechnology = new UIControl();
        public UIControl ctrlddlModel = new UIControl();
        public UIControl ctrltxtNativeCapacity = new UIControl();
        public UIControl ctrlddlMountLocation = new UIControl();
        public UIControl ctrlddlInterface = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();

        private InternalTapeScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static InternalTapeScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new InternalTapeScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// Number of internal tape drives of the server in Params.ParentNodeid.
        /// </summary>
        public int Count
        {
            // The server is looked up again on each read, and new Guid throws if ParentNodeid is
            // not a GUID string.
            get { return Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)].TapeDriveInternal.Count; }
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.InternalTape.ToString(); }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            ServerNode server = Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)];
            data.computer = server;
            // The page edits the drive in NodeID, else the server's first internal tape drive; a
            // server without one gets a new drive.
            TapeDriveNode tape = null;
            // A null or empty NodeID skips the lookup by GUID and falls through to the first
            // drive.
            if (Params.NodeID != null && Params.NodeID != string.Empty)
            {
                tape = server.TapeDriveInternal[new Guid(Params.NodeID)];
            }
            if (tape == null)
            {
                // The loop takes only the first drive the collection yields, then stops.
                foreach (TapeDriveNode internalTape in server.TapeDriveInternal)
                {
                    tape = internalTape;
                    break;
                }
            }
            if (tape == null)
            {
                // The new drive has an empty name and is added to the server at once, so opening
                // this page on a server without a drive changes the project.
                tape = new TapeDriveNode(string.Empty, server);
                server.TapeDriveInternal.Add(tape);
            }
            data.internalTape = tape;
        }

        protected override void LoadControls()
        {
            ctrltxtTapeName.Load(data.datactrtxtTapeName, state.UiStateControlTapeName);
            ctrlddlTapeTechnology.Load(data.datactrddlTapeTechnology, state.UiStateControlTapeTechnology);
            ctrlddlModel.Load(data.datactrddlTapeModel, state.UiStateControlTapeModel);
            ctrltxtNativeCapacity.Load(data.datactrtxtNativeCapacity, state.UiStateControlNativeCapacity);
            ctrlddlMountLocation.Load(data.datactrddlMountLocation, state.UiStateControlMountLocation);
            ctrlddlInterface.Load(data.datactrddlInterface, state.UiStateControlInterface);
            // The hidden fields get no state object, and SaveControls does not read them back.
            ctrlhidNodeID.Load(data.datactrhidNodeID, null);
            ctrlhidParentNodeID.Load(data.datactrhidParentNodeID, null);
        }

        protected override void SaveControls()
        {
            data.datactrtxtTapeName = ctrltxtTapeName.UiData;
            data.datactrddlTapeTechnology = ctrlddlTapeTechnology.UiData;
            data.datactrddlTapeModel = ctrlddlModel.UiData;
            data.datactrtxtNativeCapacity = ctrltxtNativeCapacity.UiData;
            data.datactrddlMountLocation = ctrlddlMountLocation.UiData;
            data.datactrddlInterface = ctrlddlInterface.UiData;
        }
    }
}
