/*
 * Edits the networking devices in the project's equipment topology and lists them for copy or
 * delete. Bind points the screen data at the project and its equipment and prepares a blank device
 * for the entry fields. LoadControls and SaveControls move the field and list values between the
 * controls and the data. ApplyOperation works on Params.Operation. New turns the prepared device
 * into a node, adds it and prepares the next one, while Copy and Delete walk the selected rows of
 * the list control.
 */
using System;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Networking;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Network;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The NetworkScreen page: its controls are filled from the project through NetworkScreenData.
    /// </summary>
    [Serializable]
    public class NetworkScreen : UIScreen
    {
        /// <summary>
        /// Every request shares this instance, so data, state and the controls outlive a request;
        /// only Params is swapped.
        /// </summary>
        private static NetworkScreen instance = null;

        private NetworkScreenData data = new NetworkScreenData();
        private NetworkRootState state = new StateDefault();

        public UIControl ctrltxtNetworkName = new UIControl();
        public UIControl ctrlddlDeviceType = new UIControl();
        public UIControl ctrlddlNetworkType = new UIControl();
        public UIControl ctrlddlNetworkModel = new UIControl();
        public UIControl ctrltxtPorts = new UIControl();
        public UIControl ctrltxtPortSpeed = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();
        public UIControl ctrllstNetworkInfoList = new UIControl();

        private NetworkScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static NetworkScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new NetworkScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// The controls edit a device that New adds to the equipment; it is numbered after the
        /// networking devices already there.
        /// </summary>
        private void NewNetworkDevice()
        {
            TopologyNode topology = Params.currentProject.Equipment.Node;
            // This replaces any device being edited with a blank one, so every Bind discards the
            // entry values held in networkObject.
            data.networkObject = new Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared.Network();
            // The index is one past the devices already counted: with 2 switches, 1 bridge and 0
            // routers it is 4. Devices added in the meantime raise it on the next call.
            data.deviceIndex = topology.Switches.Count + topology.Bridges.Count + topology.Routers.Count + 1;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Network.ToString(); }
        }

        protected override void ApplyOperation()
        {
            TopologyNode topology = Params.currentProject.Equipment.Node;
            if (Params.Operation == EnumOperations.OPR_NEW)
            {
                // Adds the device described by the controls and starts a new one.
                NetworkingNode node = data.NetworkToNetworkNode(data.networkObject);
                // A null node from the conversion is not added, but a fresh device is still
                // prepared below.
                if (node != null)
                {
                    topology.Devices.Add(node);
                }
                NewNetworkDevice();
            }
            else if (Params.Operation == EnumOperations.OPR_COPY || Params.Operation == EnumOperations.OPR_DELETE)
            {
                // Copy and Delete act on the devices the form marked selected.
                foreach (NetworkInfo info in ctrllstNetworkInfoList.UiData.networkInfoList)
                {
                    // Unselected rows, and rows whose GUID does not resolve to a NetworkingNode,
                    // give null and are skipped.
                    NetworkingNode node = info.IsSelected ? Params.currentProject.GetNodeByGUID(topology, info.NodeId) as NetworkingNode : null;
                    if (node == null)
                    {
                        continue;
                    }
                    if (Params.Operation == EnumOperations.OPR_DELETE)
                    {
                        topology.Devices.Remove(node);
                    }
                    else
                    {
                        // The copy is rebuilt from the row's node through the screen data's two
                        // conversions, renamed with a "Copy of " prefix and added as a new device.
                        // If the conversion back fails, nothing is added.
                        Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared.Network copy = data.NetworkNodeToNetwork(info.NodeId);
                        copy.Name = "Copy of " + copy.Name;
                        NetworkingNode copyNode = data.NetworkToNetworkNode(copy);
                        if (copyNode != null)
                        {
                            topology.Devices.Add(copyNode);
                        }
                    }
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.Network = Params.currentProject.Equipment;
            // Because Bind always starts a blank device, the entry fields are loaded from that
            // blank device after each Bind.
            NewNetworkDevice();
        }

        protected override void LoadControls()
        {
            ctrltxtNetworkName.Load(data.datactrtxtNetworkName, state.UiStateControlNetworkName);
            ctrlddlDeviceType.Load(data.datactrddlNetworkDeviceType, state.UiStateControlNetworkType);
            // Unlike the other entry fields, the network type list is loaded without a state
            // object.
            ctrlddlNetworkType.Load(data.datactrddlNetworkType, null);
            ctrlddlNetworkModel.Load(data.datactrddlNetworkModel, state.UiStateControlNetworkModel);
            ctrltxtPorts.Load(data.datactrtxtPorts, state.UiStateControlPorts);
            ctrltxtPortSpeed.Load(data.datactrtxtPortSpeed, state.UiStateControlPortSpeed);
            ctrlhidNodeID.Load(data.datactrhidNodeID, null);
            ctrllstNetworkInfoList.Load(data.datactrListNetworkInfo, state.UiStateControlNetworkSummaryInfo);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrtxtNetworkName = ctrltxtNetworkName.UiData;
            data.datactrddlNetworkDeviceType = ctrlddlDeviceType.UiData;
            data.datactrddlNetworkType = ctrlddlNetworkType.UiData;
            data.datactrddlNetworkModel = ctrlddlNetworkModel.UiData;
            data.datactrtxtPorts = ctrltxtPorts.UiData;
            data.datactrtxtPortSpeed = ctrltxtPortSpeed.UiData;
            data.datactrListNetworkInfo = ctrllstNetworkInfoList.UiData;
        }
    }
}
