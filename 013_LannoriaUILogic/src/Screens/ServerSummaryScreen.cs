/*
 * Drives the server summary page, which lists the topology's servers. Bind gives the data object
 * the project and its equipment, and LoadControls and SaveControls move the list between that
 * object and its control. ApplyOperation deletes or copies each server that the posted list marks
 * as selected.
 */
using System;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ServerSummary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ServerSummaryScreen page: its controls are filled from the project through ServerSummaryScreenData.
    /// </summary>
    [Serializable]
    public class ServerSummaryScreen : UIScreen
    {
        private static ServerSummaryScreen instance = null;

        private ServerSummaryScreenData data = new ServerSummaryScreenData();
        private ServerSummaryRootState state = new StateDefault();

        public UIControl ctrllstServerInfoList = new UIControl();

        private ServerSummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ServerSummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ServerSummaryScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Servers.ToString(); }
        }

        protected override void ApplyOperation()
        {
            // Copy and Delete act on the servers the form marked selected.
            TopologyNode topology = Params.currentProject.Equipment.Node;
            // The list comes from the control's UiData as posted, not from the data object.
            foreach (ServerInfo info in ctrllstServerInfoList.UiData.servrInfoList)
            {
                if (!info.IsSelected)
                {
                    continue;
                }
                // NodeId must be a GUID string, or new Guid throws FormatException; a null result
                // from the lookup skips the entry.
                ServerNode server = topology.Servers[new Guid(info.NodeId)];
                if (server == null)
                {
                    continue;
                }
                // Any operation other than OPR_DELETE or OPR_COPY leaves the topology unchanged.
                if (Params.Operation == EnumOperations.OPR_DELETE)
                {
                    topology.Servers.Remove(server.GUID);
                }
                else if (Params.Operation == EnumOperations.OPR_COPY)
                {
                    // CloneObject().Copy makes a copy of the server, which is added as a further
                    // entry, so selecting two servers with OPR_COPY adds two servers. The loop
                    // runs over the posted list, not Servers, so adding here does not change what
                    // is iterated.
                    topology.Servers.Add((ServerNode) new CloneObject().Copy(server));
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
            ctrllstServerInfoList.Load(data.datactrListServerInfo, state.UiStateControlServerSummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrListServerInfo = ctrllstServerInfoList.UiData;
        }
    }
}
