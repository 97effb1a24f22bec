/*
 * Runs the tape-device customization page for one solution of a design. getInstance hands out a
 * single shared screen carrying the latest Parameters; Bind resolves the project, design, solution
 * and its topology node from them; LoadControls fills each control from CustomizeScreenData with a
 * state from StateDefault, and SaveControls takes the values back. ApplyOperation edits the
 * solution node's Devices for New, Copy or Delete and reads data.SolutionNode, so it relies on
 * Bind having run for the current Parameters.
 */
using System;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.Customize;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The CustomizeScreen page: its controls are filled from the project through CustomizeScreenData.
    /// </summary>
    [Serializable]
    public class CustomizeScreen : UIScreen
    {
        private static CustomizeScreen instance = null;

        /// <summary>
        /// Data and state live on the single instance, so their values persist from one request to
        /// the next until Bind or SaveControls overwrite them.
        /// </summary>
        private CustomizeScreenData data = new CustomizeScreenData();
        private CustomizeRootState state = new StateDefault();

        public UIControl ctrlddlMediaType = new UIControl();
        public UIControl ctrllstTapeDevice = new UIControl();
        public UIControl ctrlddlTapeAutomation = new UIControl();
        public UIControl ctrlddlTapeDrives = new UIControl();
        public UIControl ctrlddlTapeArray = new UIControl();
        public UIControl ctrlddlTapeAutoloader = new UIControl();

        private CustomizeScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static CustomizeScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new CustomizeScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.Customize.ToString(); }
        }

        protected override string PageID
        {
            // For this page NodeID holds the solution's GUID as text, as Bind's Guid parse shows.
            get { return Params.NodeID; }
        }

        protected override void ApplyOperation()
        {
            TopologyNode solutionNode = data.SolutionNode;
            Factory factory = new Factory();
            if (Params.Operation == EnumOperations.OPR_NEW)
            {
                // Adds the tape device chosen in the device lists to the solution.
                StorageDevice definition = ManagerDevice.Instance().FindByName(data.strSelectedTapeDevice) as StorageDevice;
                // A device that is not a StorageDevice, or a null lookup result, leaves the
                // solution unchanged.
                if (definition != null)
                {
                    solutionNode.Devices.Add(factory.CreateStorage(definition, solutionNode));
                }
            }
            else if (Params.Operation == EnumOperations.OPR_COPY || Params.Operation == EnumOperations.OPR_DELETE)
            {
                // Copy and Delete act on the tape devices the form marked selected.
                foreach (TapeDeviceInfo info in ctrllstTapeDevice.UiData.tapedevInfoList)
                {
                    // Unselected rows skip the lookup; a selected row whose NodeId finds no node
                    // under solutionNode, or finds one that is not an IDeviceNode, also yields
                    // null and is passed over.
                    IDeviceNode device = info.IsSelected ? Params.currentProject.GetNodeByGUID(solutionNode, info.NodeId) as IDeviceNode : null;
                    if (device == null)
                    {
                        continue;
                    }
                    if (Params.Operation == EnumOperations.OPR_DELETE)
                    {
                        // The loop walks the control's row list, not Devices, so removing from
                        // Devices here does not disturb the iteration.
                        solutionNode.Devices.Remove(device);
                    }
                    else if (device.DeviceDefinition is StorageDevice)
                    {
                        // Copy builds a new storage from the device's definition; a selected
                        // device whose definition is not a StorageDevice is not copied.
                        solutionNode.Devices.Add(factory.CreateStorage((StorageDevice)device.DeviceDefinition, solutionNode));
                    }
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            data.design = Params.currentProject.Designs[Params.ParentNodeid];
            // Params.ParentNodeid picks the design and NodeID must parse as a Guid; a malformed
            // NodeID makes the Guid constructor throw FormatException.
            data.solution = Params.currentProject.Designs[Params.ParentNodeid].Solutions[new Guid(Params.NodeID)];
            data.SolutionNode = data.solution.Node;
        }

        protected override void LoadControls()
        {
            ctrlddlMediaType.Load(data.datactrddlMediaType, state.UiStateControlMediaType);
            ctrllstTapeDevice.Load(data.datactrListTapeDevice, state.UiStateControlTapeDeviceList);
            ctrlddlTapeAutomation.Load(data.datactrddlTapeAutomation, state.UiStateControlTapeAutomation);
            ctrlddlTapeDrives.Load(data.datactrddlTapeDrive, state.UiStateControlTapeDrives);
            ctrlddlTapeArray.Load(data.datactrddlTapeArray, state.UiStateControlTapeArray);
            ctrlddlTapeAutoloader.Load(data.datactrddlTapeAutloader, state.UiStateControlTapeAutoloader);
            // The inherited title control loads without a state object and is not read back in
            // SaveControls.
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // The controls' UIData objects are stored by reference, so data and the controls share
            // them afterwards.
            data.datactrddlMediaType = ctrlddlMediaType.UiData;
            data.datactrListTapeDevice = ctrllstTapeDevice.UiData;
            data.datactrddlTapeAutomation = ctrlddlTapeAutomation.UiData;
            data.datactrddlTapeDrive = ctrlddlTapeDrives.UiData;
            data.datactrddlTapeArray = ctrlddlTapeArray.UiData;
            data.datactrddlTapeAutloader = ctrlddlTapeAutoloader.UiData;
        }
    }
}
