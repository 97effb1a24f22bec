/*
 * Edits one external disk array in the project's equipment. getInstance hands back a single shared
 * screen carrying the request's Parameters. Bind either finds the array by NodeID or, when NodeID
 * is empty, first builds and registers a new array with one volume. LoadControls pushes the
 * array's values and per-control UI states from the default state into the controls. SaveControls
 * copies the edited values back into the screen data.
 */
using System;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Volume;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ExternalArray;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ExternalArrayScreen page: its controls are filled from the project through ExternalArrayScreenData.
    /// </summary>
    [Serializable]
    public class ExternalArrayScreen : UIScreen
    {
        /// <summary>
        /// Shared by every request, together with its data and state fields.
        /// </summary>
        private static ExternalArrayScreen instance = null;

        private ExternalArrayScreenData data = new ExternalArrayScreenData();
        private ExternalArrayRootState state = new StateDefault();

        public UIControl ctrltxtArrayName = new UIControl();
        public UIControl ctrlddlDiskConfig = new UIControl();
        public UIControl ctrltxtArrayCapacity = new UIControl();
        public UIControl ctrltxtGblAnnGrowth = new UIControl();
        public UIControl ctrlddlWorkload = new UIControl();
        public UIControl ctrlddlInterface = new UIControl();
        public UIControl ctrlchkDiskSharing = new UIControl();
        public UIControl ctrltxtRmtUsrPrcntDiskBw = new UIControl();
        public UIControl ctrlhiDNodeID = new UIControl();
        public UIControl ctrlddlConfiguration = new UIControl();
        public UIControl ctrlddlMaxCapacity = new UIControl();

        private ExternalArrayScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ExternalArrayScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ExternalArrayScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ExternalArray.ToString(); }
        }

        protected override string PageID
        {
            // Comes from the bound array, not from Params, so after Bind has created a new array
            // the page id is the new array's GUID.
            get { return data.externalArray.GUID.ToString(); }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            TopologyNode topology = Params.currentProject.Equipment.Node;
            // An empty NodeID asks for a new array with one volume (as Network's Factory makes
            // one), which the size, growth, workload and sharing controls edit.
            if (Params.NodeID == null || Params.NodeID == string.Empty)
            {
                // The name is one past the current array count. For example, with two arrays
                // already present the new one is "Array 3".
                RAIDNode array = new RAIDNode("Array " + (topology.RAIDs.Count + 1).ToString(), topology);
                // The volume is named after its array, e.g. "Volume@Array 3", and is given the
                // array as its parent.
                array.Volumes.Add(new VolumeNode("Volume@" + array.Name, array));
                topology.RAIDs.Add(array);
                // The new GUID is written into the caller's Parameters, so the lookup below, and
                // anything else reading this Parameters object later, finds the created array.
                Params.NodeID = array.GUID.ToString();
            }
            // NodeID must parse as a Guid here; an unparseable string makes the Guid constructor
            // throw.
            data.externalArray = topology.RAIDs[new Guid(Params.NodeID)];
        }

        protected override void LoadControls()
        {
            // Editable controls get a UI state from the default state; the hidden id,
            // configuration, max capacity and title get null.
            ctrltxtArrayName.Load(data.datactrtxtArrayName, state.UiStateControlArrayName);
            ctrlddlDiskConfig.Load(data.datactrddlDiskConfig, state.UiStateControlDiskConfig);
            ctrltxtArrayCapacity.Load(data.datactrtxtArrayCapacity, state.UiStateControlArrayCapacity);
            ctrltxtGblAnnGrowth.Load(data.datactrtxtGblAnnGrowth, state.UiStateControlGblAnnGrowth);
            ctrlddlWorkload.Load(data.datactrddlWorkload, state.UiStateControlWorkload);
            ctrlddlInterface.Load(data.datactrddlInterface, state.UiStateControlInterface);
            ctrlchkDiskSharing.Load(data.datactrchkDiskSharedByComp, state.UiStateControlDiskSharing);
            ctrltxtRmtUsrPrcntDiskBw.Load(data.datactrtxtRmtUsrPrcntDiskBw, state.UiStateControlRmtUsrPrcntDiskBw);
            ctrlhiDNodeID.Load(data.datactrhidNodeID, null);
            ctrlddlConfiguration.Load(data.datactrConfiguration, null);
            ctrlddlMaxCapacity.Load(data.datactrArrayMaxCapacityGB, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            // Only values the form can change are copied back; the hidden node id and the title
            // are not read from the controls.
            data.datactrtxtArrayName = ctrltxtArrayName.UiData;
            data.datactrddlDiskConfig = ctrlddlDiskConfig.UiData;
            data.datactrtxtArrayCapacity = ctrltxtArrayCapacity.UiData;
            data.datactrtxtGblAnnGrowth = ctrltxtGblAnnGrowth.UiData;
            data.datactrddlWorkload = ctrlddlWorkload.UiData;
            data.datactrddlInterface = ctrlddlInterface.UiData;
            data.datactrchkDiskSharedByComp = ctrlchkDiskSharing.UiData;
            data.datactrtxtRmtUsrPrcntDiskBw = ctrltxtRmtUsrPrcntDiskBw.UiData;
            data.datactrConfiguration = ctrlddlConfiguration.UiData;
            data.datactrArrayMaxCapacityGB = ctrlddlMaxCapacity.UiData;
        }
    }
}
