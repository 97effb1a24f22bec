/*
 * Manages the storage controller cards of one server. Bind finds the server from ParentNodeid and
 * starts a blank card for the name, type and model controls. ApplyOperation uses that card for
 * New, and uses the selections in the list control's posted data for Copy and Delete, changing the
 * server's card collection directly. The page is identified by the server, not by a card.
 */
using System;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.UILogic.Screens.Control;
using Lannoria.UILogic.StateMachine.States.HBA;
using Lannoria.UILogic.Transporter;

namespace Lannoria.UILogic.Screens
{
    /// <summary>
    /// The HBAScreen page: its controls are filled from the project through HBAScreenData.
    /// </summary>
    [Serializable]
    public class HBAScreen : UIScreen
    {
        /// <summary>
        /// Single shared screen; its data, including the card being edited, is shared by every
        /// request.
        /// </summary>
        private static HBAScreen instance = null;

        private HBAScreenData data = new HBAScreenData();
        private HBARootState state = new StateDefault();

        public UIControl ctrltxtHBAName = new UIControl();
        public UIControl ctrlddlHBA = new UIControl();
        public UIControl ctrlddlHBAModel = new UIControl();
        public UIControl ctrllstHBAInfoList = new UIControl();
        public UIControl ctrlhidParentNodeID = new UIControl();
        public UIControl ctrlhidNodeID = new UIControl();

        private HBAScreen()
        {
        }

        /// <summary>
        /// One screen object serves every request; it works on the Parameters of the latest one.
        /// </summary>
        public static HBAScreen getInstance(Parameters Params)
        {
            if (instance == null)
            {
                instance = new HBAScreen();
            }
            instance.Params = Params;
            return instance;
        }

        protected override string PageType
        {
            get { return EnumCommData.NodeType.HBA.ToString(); }
        }

        protected override string PageID
        {
            // The page id is the parent server's id, so every card of a server shares one page.
            get { return Params.ParentNodeid; }
        }

        protected override void ApplyOperation()
        {
            ServerNode server = data.computer;
            if (Params.Operation == EnumOperations.OPR_NEW)
            {
                // New builds a card from the edited card's definition and name on the server, then
                // resets the edited card to a blank one so the form starts empty.
                server.StorageControllerCards.Add(new StorageControllerCard(data.hbaNode.DeviceDefinition, data.hbaNode.Name, server));
                data.hbaNode = new StorageControllerCard(string.Empty, server);
            }
            else if (Params.Operation == EnumOperations.OPR_COPY || Params.Operation == EnumOperations.OPR_DELETE)
            {
                // Copy and Delete act on the cards the form marked selected.
                foreach (HBAInfo info in ctrllstHBAInfoList.UiData.hbaInfoList)
                {
                    // Unselected rows and ids not found among the server's cards give null and are
                    // skipped by the continue below.
                    StorageControllerCard card = info.IsSelected ? server.StorageControllerCards[new Guid(info.NodeId)] as StorageControllerCard : null;
                    if (card == null)
                    {
                        continue;
                    }
                    if (Params.Operation == EnumOperations.OPR_DELETE)
                    {
                        server.StorageControllerCards.Remove(card.GUID);
                    }
                    else
                    {
                        // A copy is a fresh card with the same definition and the name prefixed,
                        // e.g. "Copy of Port A" for a card named "Port A", not a clone of the card
                        // object.
                        server.StorageControllerCards.Add(new StorageControllerCard(card.DeviceDefinition, "Copy of " + card.Name, server));
                    }
                }
            }
        }

        protected override void Bind()
        {
            data.Project = Params.currentProject;
            // ParentNodeid must be a server's Guid string; a string that does not parse makes the
            // Guid constructor throw.
            data.computer = Params.currentProject.Equipment.Node.Servers[new Guid(Params.ParentNodeid)];
            // The name, type and model controls edit a card; New adds one with the ports of its model.
            data.hbaNode = new StorageControllerCard(string.Empty, data.computer);
        }

        protected override void LoadControls()
        {
            ctrltxtHBAName.Load(data.datactrtxtHBAName, state.UiStateControlHBAName);
            ctrlddlHBA.Load(data.datactrddlHBA, state.UiStateControlHBA);
            ctrlddlHBAModel.Load(data.datactrddlHBAModel, state.UiStateControlHBAModel);
            ctrllstHBAInfoList.Load(data.datactrListHBAInfo, state.UiStateControlHBAInfo);
            ctrlhidParentNodeID.Load(data.datactrhidParentNodeID, null);
            ctrlhidNodeID.Load(data.datactrhidNodeID, null);
            ctrltxtScreenTitle.Load(data.datactrtxtScreenTitle, null);
        }

        protected override void SaveControls()
        {
            data.datactrtxtHBAName = ctrltxtHBAName.UiData;
            data.datactrddlHBA = ctrlddlHBA.UiData;
            data.datactrddlHBAModel = ctrlddlHBAModel.UiData;
            // The hidden ids and the title are not read back; ApplyOperation reads the list
            // straight from the control as well.
            data.datactrListHBAInfo = ctrllstHBAInfoList.UiData;
        }
    }
}
