/*
 * Lists the project's external tape devices and applies Copy or Delete to the ones marked in the
 * list. Bind records the project and equipment for the screen data, and LoadControls fills the
 * list from it. ApplyOperation reads selections from the list control's posted data, resolves each
 * by GUID anywhere in the topology, and removes or clones the device in the topology's device
 * collection. Count sums the drive, autoloader and automation collections.
 */
using System;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ExternalTapeSummary;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ExternalTapeSummaryScreen page: its controls are filled from the project through ExternalTapeSummaryScreenData.
    /// </summary>
    [Serializable]
    public class ExternalTapeSummaryScreen : UIScreen
    {
        private static ExternalTapeSummaryScreen instance = null;

        private ExternalTapeSummaryScreenData data = new ExternalTapeSummaryScreenData();
        private ExternalTapeSummaryRootState state = new StateDefault();

        public UIControl ctrllstExternalTapeInfoList = new UIControl();

        private ExternalTapeSummaryScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ExternalTapeSummaryScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ExternalTapeSummaryScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// Number of external tape devices (drives, autoloaders and libraries) in the project.
        /// </summary>
        public int Count
        {
            get
            {
                TopologyNode topology = Params.currentProject.Equipment.Node;
                // Drives, autoloaders and automation units are counted from three separate
                // collections and added together; e.g. 2 drives, 1 autoloader and 0 automations
                // give 3.
                return topology.TapeDrives.Count + topology.AutoLoaders.Count + topology.Automations.Count;
            }
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ExternalTapes.ToString(); }
        }

        protected override void ApplyOperation()
        {
            // Copy and Delete act on the tape devices the form marked selected.
            TopologyNode topology = Params.currentProject.Equipment.Node;
            foreach (ExternalTapeInfo info in ctrllstExternalTapeInfoList.UiData.extTapeInfoList)
            {
                // Unselected rows, and any operation other than Delete or Copy, leave the topology
                // unchanged.
                if (info.IsSelected && (Params.Operation == EnumOperations.OPR_DELETE || Params.Operation == EnumOperations.OPR_COPY))
                {
                    // The as cast gives null for an id that matches no node or matches a node that
                    // is not a device, and such rows are skipped.
                    IDeviceNode device = Params.currentProject.GetNodeByGUID(topology, info.NodeId) as IDeviceNode;
                    if (device != null && Params.Operation == EnumOperations.OPR_DELETE)
                    {
                        topology.Devices.Remove(device);
                    }
                    else if (device != null)
                    {
                        // The device is cast to Node for CloneObject, and the clone is cast back
                        // to IDeviceNode before being added to Devices.
                        topology.Devices.Add((IDeviceNode) new CloneObject().Copy((Lannoria.Network.Node.Node) device));
                    }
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
            // The list is the only control loaded on this page, with its UI state taken from the
            // default state.
            ctrllstExternalTapeInfoList.Load(data.datactrListExternalTapeInfo, state.UiStateControlExternalTapeSummaryInfo);
        }

        protected override void SaveControls()
        {
            data.datactrListExternalTapeInfo = ctrllstExternalTapeInfoList.UiData;
        }
    }
}
