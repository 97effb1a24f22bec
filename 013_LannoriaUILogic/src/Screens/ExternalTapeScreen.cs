/*
 * Edits one external tape device: a plain drive, an autoloader or an automation unit. Bind
 * produces a Storage record for the page, taking it from a cache keyed by node id, building it
 * from the device found in the equipment, or starting a blank one. LoadControls and SaveControls
 * move that record's values to and from the controls. SaveControls then calls ApplyTape, which
 * writes the record into the topology by renaming, re-modelling or replacing the device. The cache
 * lives on the single shared instance, so records persist between requests.
 */
using System;
using System.Collections;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.ExternalTape;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The ExternalTapeScreen page: its controls are filled from the project through ExternalTapeScreenData.
    /// </summary>
    [Serializable]
    public class ExternalTapeScreen : UIScreen
    {
        /// <summary>
        /// Single shared screen; the tapes cache below lives on this one object.
        /// </summary>
        private static ExternalTapeScreen instance = null;

        private ExternalTapeScreenData data = new ExternalTapeScreenData();
        private ExternalTapeRootState state = new StateDefault();

        public UIControl ctrltxtTapeName = new UIControl();
        public UIControl ctrlddlTapeType = new UIControl();
        public UIControl ctrlddlTapeTechnology = new UIControl();
        public UIControl ctrlddlTapeModel = new UIControl();
        public UIControl ctrltxtTapeCapacity = new UIControl();
        public UIControl ctrltxtMaxCartridges = new UIControl();
        public UIControl ctrltxtNumTapeDrives = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();

        private ExternalTapeScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static ExternalTapeScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new ExternalTapeScreen();
            }
            instance.Params = Params;
            return instance;
        }

        /// <summary>
        /// Maps a device's node id string to the Storage record last edited for it.
        /// </summary>
        private Hashtable tapes = new Hashtable();

        /// <summary>
        /// Names the kind of tape device a node is. Automation is tested before autoloader, and any
        /// other node counts as plain tape drives.
        /// </summary>
        private static string TapeType(Node node)
        {
            if (node is AutomationNode)
            {
                return EnumCommData.TapeDeviceType.TapeAutomation.ToString();
            }
            if (node is AutoLoaderNode)
            {
                return EnumCommData.TapeDeviceType.TapeAutoloader.ToString();
            }
            return EnumCommData.TapeDeviceType.TapeDrives.ToString();
        }

        /// <summary>
        /// Puts the edited record into the equipment: a new device, or one whose kind changed, is
        /// created from the chosen model; an existing one takes the model and name.
        /// </summary>
        private void ApplyTape()
        {
            // The record being saved, already filled from the controls by SaveControls.
            Storage tape = data.externalTape;
            TopologyNode topology = Params.currentProject.Equipment.Node;
            StorageDevice definition = null;
            if (tape.Model != null && tape.Model != string.Empty)
            {
                // FindByName's result is cast with as, so a model that is found but is not a
                // StorageDevice leaves definition null as well.
                definition = ManagerDevice.Instance().FindByName(tape.Model) as StorageDevice;
            }
            Node node = null;
            if (tape.NodeID != string.Empty)
            {
                node = Params.currentProject.GetNodeByGUID(topology, tape.NodeID);
            }
            // A new device is created only when a model resolved, and either no device exists yet
            // or the device's kind differs from the chosen type. For example, an existing
            // autoloader saved with type TapeAutomation and a valid model is replaced by a new
            // device built from that model.
            if ((node == null || !TapeType(node).Equals(tape.Type)) && definition != null)
            {
                if (node != null)
                {
                    // The old device and its cached record are dropped first, so the replaced
                    // device does not remain beside the new one.
                    topology.Devices.Remove((IDeviceNode)node);
                    tapes.Remove(tape.NodeID);
                }
                IDeviceNode created = new Factory().CreateStorage(definition, topology);
                topology.Devices.Add(created);
                node = (Node)created;
                // The record and the Parameters both take the new GUID, so PageID and the next
                // Bind point at the created device.
                tape.NodeID = node.GUID.ToString();
                Params.NodeID = tape.NodeID;
            }
            else if (node != null && definition != null)
            {
                ((IDeviceNode)node).DeviceDefinition = definition;
            }
            // When no device exists and no model resolved, nothing is written and the record is
            // not cached.
            if (node != null)
            {
                node.Name = tape.Name;
                // Stored under the current NodeID, which is the new GUID when the device was just
                // replaced.
                tapes[tape.NodeID] = tape;
            }
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.ExternalTape.ToString(); }
        }

        protected override string PageID
        {
            get { return data.externalTape.NodeID; }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // The transporter edits a Storage record; the record of a tape device is kept while
            // the program runs, so its media choice survives between visits.
            Storage tape = null;
            if (Params.NodeID != null && Params.NodeID != string.Empty)
            {
                // A cached record wins over the device, so choices held only in the record, such
                // as the media settings, survive between visits.
                tape = (Storage)tapes[Params.NodeID];
                if (tape == null)
                {
                    // Only reached on a cache miss; the record is rebuilt from the node's GUID,
                    // name, kind and product type name.
                    Node node = Params.currentProject.GetNodeByGUID(Params.currentProject.Equipment.Node, Params.NodeID);
                    if (node != null)
                    {
                        tape = new Storage();
                        tape.NodeID = node.GUID.ToString();
                        tape.Name = node.Name;
                        tape.Type = TapeType(node);
                        IDeviceNode device = node as IDeviceNode;
                        if (device != null && device.DeviceDefinition != null)
                        {
                            tape.Model = device.DeviceDefinition.ProductType.Name;
                        }
                    }
                }
            }
            // Covers an empty NodeID and a NodeID that matches no node, giving a blank record for
            // a device not yet created.
            if (tape == null)
            {
                tape = new Storage();
            }
            data.externalTape = tape;
        }

        protected override void LoadControls()
        {
            ctrltxtTapeName.Load(data.datactrtxtTapeName, state.UiStateControlTapeName);
            ctrlddlTapeType.Load(data.datactrddlTapeType, state.UiStateControlTapeType);
            ctrlddlTapeTechnology.Load(data.datactrddlTapeTechnology, state.UiStateControlTapeTechnology);
            ctrlddlTapeModel.Load(data.datactrddlTapeModel, state.UiStateControlTapeModel);
            ctrltxtTapeCapacity.Load(data.datactrtxtTapeCapacity, state.UiStateControlTapeCapacity);
            ctrltxtMaxCartridges.Load(data.datactrtxtMaxCartridges, state.UiStateControlMaxCartridges);
            ctrltxtNumTapeDrives.Load(data.datactrtxtNumTapeDrives, state.UiStateControlNumTapeDrives);
            // The hidden id gets no UI state, but unlike the other screens' hidden ids it is read
            // back on save.
            ctrlhidNodeID.Load(data.datactrhidNodeID, null);
        }

        protected override void SaveControls()
        {
            data.datactrtxtTapeName = ctrltxtTapeName.UiData;
            data.datactrddlTapeType = ctrlddlTapeType.UiData;
            data.datactrddlTapeTechnology = ctrlddlTapeTechnology.UiData;
            data.datactrddlTapeModel = ctrlddlTapeModel.UiData;
            data.datactrtxtTapeCapacity = ctrltxtTapeCapacity.UiData;
            data.datactrtxtMaxCartridges = ctrltxtMaxCartridges.UiData;
            data.datactrtxtNumTapeDrives = ctrltxtNumTapeDrives.UiData;
            data.datactrhidNodeID = ctrlhidNodeID.UiData;
            // Must run after every control value has been copied back, so that it acts on the
            // edited record.
            ApplyTape();
        }
    }
}
