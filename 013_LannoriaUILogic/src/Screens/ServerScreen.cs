/*
 * Edits one server of the project's equipment topology. Bind picks the server named by
 * Params.NodeID, first creating and adding an unnamed server when NodeID is empty, and hands it to
 * ServerData along with the project and the server count. LoadControls fills the name, model, OS,
 * controller, slot and disk fields from ServerData, with rules from the state object except for
 * the two PCI slot count controls. SaveControls writes every edited value back.
 */
using System;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Server;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ServerScreen page: its controls are filled from the project through ServerScreenData.
    /// </summary>
    [Serializable]
    public class ServerScreen : UIScreen
    {
        private static ServerScreen instance = null;

        /// <summary>
        /// Unlike the other screens' data objects, this one is public, so code outside the class
        /// can reach it.
        /// </summary>
        public ServerScreenData ServerData = new ServerScreenData();
        /// <summary>
        /// The starting state object; nothing in this class replaces it.
        /// </summary>
        private ServerRootState state = new StateNonProLiantServer();

        public UIControl ctrlServerName = new UIControl();
        public UIControl ctrlServerModel = new UIControl();
        public UIControl ctrlModelName = new UIControl();
        public UIControl ctrlOS = new UIControl();
        public UIControl ctrlDiskController = new UIControl();
        public UIControl ctrlMaxSlot = new UIControl();
        public UIControl ctrlOccupiedPCISlot = new UIControl();
        public UIControl ctrlAvailPCISlot = new UIControl();
        public UIControl ctrlDiskConfig = new UIControl();

        private ServerScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ServerScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ServerScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Server.ToString(); }
        }

        protected override string PageID
        {
            // Reads the server that Bind chose, so it depends on Bind having set computerNode for
            // this request.
            get { return ServerData.computerNode.GUID.ToString(); }
        }

        protected override void Bind()
        {
            ServerData.Project = Params.currentProject;
            TopologyNode topology = Params.currentProject.Equipment.Node;
            // An empty NodeID asks for a new server.
            if (Params.NodeID == null || Params.NodeID == string.Empty)
            {
                // Each request with an empty NodeID adds another server with an empty name to the
                // topology.
                ServerNode server = new ServerNode(string.Empty, topology);
                topology.Servers.Add(server);
                // Writing the new GUID back into Params.NodeID lets the lookup below find the
                // server and keeps later reads of NodeID pointing at it.
                Params.NodeID = server.GUID.ToString();
            }
            // A non-empty NodeID must be a GUID string, or new Guid throws FormatException.
            ServerData.computerNode = topology.Servers[new Guid(Params.NodeID)];
            // The count is taken after any add: a topology of 2 servers with an empty NodeID gives
            // 3.
            ServerData.iCmpCnt = topology.Servers.Count;
        }

        protected override void LoadControls()
        {
            ctrlServerName.Load(ServerData.datactrServerName, state.UiStateControlServerName);
            ctrlServerModel.Load(ServerData.datactrServerModel, state.UiStateControlServerModelName);
            ctrlModelName.Load(ServerData.datactrServerModelName, state.UiStateControlModelName);
            ctrlOS.Load(ServerData.datactrOSName, state.UiStateControlOS);
            ctrlDiskController.Load(ServerData.datactrDiskControllerName, state.UiStateControlDiskController);
            ctrlMaxSlot.Load(ServerData.datactrMaxSlot, state.UiStateControlMaximumSlot);
            ctrlOccupiedPCISlot.Load(ServerData.datactrOccupiedPCISlot, null);
            ctrlAvailPCISlot.Load(ServerData.datactrAvailablePCISlot, null);
            ctrlDiskConfig.Load(ServerData.datactrDiskConfig, state.UiStateControlDiskConfig);
            ctrltxtScreenTitle.Load(ServerData.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            ServerData.datactrServerName = ctrlServerName.UiData;
            ServerData.datactrServerModel = ctrlServerModel.UiData;
            ServerData.datactrServerModelName = ctrlModelName.UiData;
            ServerData.datactrOSName = ctrlOS.UiData;
            ServerData.datactrDiskControllerName = ctrlDiskController.UiData;
            ServerData.datactrMaxSlot = ctrlMaxSlot.UiData;
            ServerData.datactrOccupiedPCISlot = ctrlOccupiedPCISlot.UiData;
            ServerData.datactrAvailablePCISlot = ctrlAvailPCISlot.UiData;
            ServerData.datactrDiskConfig = ctrlDiskConfig.UiData;
        }
    }
}
