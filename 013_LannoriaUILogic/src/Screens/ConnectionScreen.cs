/*
 * Connection page logic kept in one shared instance. Bind points ConnectionScreenData at the
 * project's Equipment. ApplyOperation either joins the infrastructure node and device node
 * selected on the form through data.AddNewConnection, showing data's error text when it refuses,
 * or copies the form's selection flags onto the stored connections and calls
 * data.DeleteConnection. The two Validate methods pass straight through to the data object, and
 * ExitScreen clears any error message before the base exit runs.
 */
using System;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Connection;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ConnectionScreen page: its controls are filled from the project through ConnectionScreenData.
    /// </summary>
    [Serializable]
    public class ConnectionScreen : UIScreen
    {
        /// <summary>
        /// Shared by all requests; getInstance replaces its Params each time.
        /// </summary>
        private static ConnectionScreen instance = null;

        private ConnectionScreenData data = new ConnectionScreenData();
        private ConnectionRootState state = new StateDefault();

        public UIControl ctrllstInfrastructure = new UIControl();
        public UIControl ctrllstDevice = new UIControl();
        public UIControl ctrllstConnection = new UIControl();

        private ConnectionScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ConnectionScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ConnectionScreen();
            }
            instance.Params = Params;
            return instance;
        }

        public bool ValidateConnections()
        {
            return data.ValidateConnections();
        }

        public bool ValidateNetworkData()
        {
            return data.ValidateNetworkData();
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Connection.ToString(); }
        }

        public override void ExitScreen()
        {
            // Leaving the page drops the message a refused connection left.
            SetErrorMessage(string.Empty);
            base.ExitScreen();
        }

        protected override void ApplyOperation()
        {
            if (Params.Operation == EnumOperations.OPR_NEW)
            {
                // Connects the devices the form marked selected on each side.
                NodeInfo source = null;
                // If several rows in a list are selected, the loop keeps the last one in
                // enumeration order.
                NodeInfo destination = null;
                foreach (NodeInfo info in ctrllstInfrastructure.UiData.NodeInfoMap)
                {
                    if (info.IsSelected) source = info;
                }
                foreach (NodeInfo info in ctrllstDevice.UiData.NodeInfoMap)
                {
                    if (info.IsSelected) destination = info;
                }
                // Cleared before the attempt so that the text shown after a refusal comes from
                // this call only.
                data.strErrorMessage = string.Empty;
                // A connection made clears the message a refused one left.
                SetErrorMessage(string.Empty);
                // With either side unselected no connection is attempted and no message is set.
                if (source != null && destination != null && !data.AddNewConnection(source, destination))
                {
                    SetErrorMessage(data.strErrorMessage);
                }
            }
            else if (Params.Operation == EnumOperations.OPR_DELETE)
            {
                // Deletes the connections the form marked selected.
                foreach (Connection connection in ctrllstConnection.UiData.ConnectionMap)
                {
                    // Form entries are matched to the stored connections by NodeId, and flags are
                    // copied rather than the entries replaced; a NodeId with no stored connection
                    // is skipped.
                    Connection shown = data.Connections.ConnectionMap[connection.NodeId];
                    if (shown != null)
                    {
                        shown.IsSelected = connection.IsSelected;
                    }
                }
                // Called once, after every flag from the form has been copied over.
                data.DeleteConnection();
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // Unlike the audit screen, this binds the project's Equipment itself rather than the
            // result of SimulatedSolution.
            data.Network = Params.currentProject.Equipment;
        }

        protected override void LoadControls()
        {
            ctrllstInfrastructure.Load(data.datactrListInfrastructureInfo, state.UiStateControlInfrastructureList);
            ctrllstDevice.Load(data.datactrListDeviceInfo, state.UiStateControlDeviceList);
            ctrllstConnection.Load(data.datactrListConnection, state.UiStateControlConnectionList);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }
    }
}
