/*
 * Holds the computer part nodes: memory, motherboard, processor and system bus. Memory and
 * processor are single-ended nodes, each with one male connector (Memory or SocketA) and an
 * InterLeaveBehavior. The system bus is a passthrough node with no connectors. The motherboard
 * owns female connectors in an internal and an external list, creates a RAID storage controller
 * chip, and compares SlotMax against the connected PCI connectors. The typed Behavior,
 * DeviceDefinition and Parent properties hide the base ones and cast, so a value of another type
 * stored through the base makes their getters throw.
 */
using System;

using Lannoria.Common.Quantity;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Computer;

namespace Lannoria.Network.Node.Device.Computer.Part
{
    using Network = Lannoria.Network;
    [Serializable]
    public class MemoryNode : SingleEndedDeviceNode
    {
        public MemoryNode(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            // A single male Memory connector is the only port, so Connectors reports one element.
            PINs = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.Memory, Network.Connector.EnumGender.Male);
            // The behavior is built after base(name, parent), so Name is available for its label.
            Behavior = new Behavior.InterLeaveBehavior("Behavior:" + Name, this);
        }
        /// <summary>
        /// Unlike the name-only form, this constructor hands the RAM definition to the base, where
        /// SingleEndedDeviceNode stores it.
        /// </summary>
        public MemoryNode(Lannoria.Product.Definition.Computer.RAM memory, string name, CompoundConnectedNode parent)
            : base(memory, name, parent)
        {
            PINs = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.Memory, Network.Connector.EnumGender.Male);
            Behavior = new Behavior.InterLeaveBehavior("Behavior:" + Name, this);
        }
        public new Behavior.InterLeaveBehavior Behavior 
        {
            get
            {
                return (Behavior.InterLeaveBehavior)base.Behavior;
            }
            set
            {
                base.Behavior = value;
            }
        }
        
        public new Lannoria.Product.Definition.Computer.RAM DeviceDefinition
        {
            get
            {
                return (RAM)base.DeviceDefinition;
            }
            set
            {
                base.DeviceDefinition = value;
            }
        }
        private Network.Connector.Connector pins;
        public Network.Connector.Connector PINs
        {
            get
            {
                return pins;
            }
            set
            {
                pins = value;
            }
        }

        private Data data = new Data();
        /// <summary>
        /// Size starts as a new Data and is not derived from DeviceDefinition; it changes only
        /// through the setter.
        /// </summary>
        public Data Size
        {
            get
            {
                return data;
            }
            set
            {
                data = value;
            }
        }

        public override Lannoria.Network.Connector.Connector[] Connectors
        {
            get
            {
                // Reports whatever PINs holds at the time, so a null assigned through the setter
                // appears as a null entry.
                Network.Connector.Connector[] con = new Network.Connector.Connector[1]; ;
                con[0] = PINs;
                return con;
            }
        }
    }

    [Serializable]
    public class Motherboard : SingleEndedDeviceNode
    {
        public Motherboard(string name, ComputerNode parent)
            : base(name, parent)
        {
            Connector.ConnectorList tmpconlist = new Connector.ConnectorList();

            Connector.Connector[] tmpCon;
            // Fixed layout for the name-only board. The internal list gets 2 SocketA, 4 Memory, 6
            // PCI_133MHz, 6 PCI_266MHz, 2 ATAPI and 2 IDE connectors, 22 in all. The external list
            // gets 2 SCSI_VHDCI and 4 USB_2 connectors, 6 in all. SlotMax stays at 0 in this
            // constructor.
            tmpCon = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.SocketA, Lannoria.Network.Connector.EnumGender.Female, 2);
            Connector.Connector[] conMemory = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.Memory, Lannoria.Network.Connector.EnumGender.Female, 4);
            Connector.Connector[] conPci133 = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_133MHz, Lannoria.Network.Connector.EnumGender.Female, 6);
            Connector.Connector[] conPci266 = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_266MHz, Lannoria.Network.Connector.EnumGender.Female, 6);

            Connector.Connector[] conSCSI = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.SCSI_VHDCI, Lannoria.Network.Connector.EnumGender.Female, 2);
            Connector.Connector[] conIDE = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.ATAPI, Lannoria.Network.Connector.EnumGender.Female, 2);
            Connector.Connector[] conIDA = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.IDE, Lannoria.Network.Connector.EnumGender.Female, 2);
            Connector.Connector[] conUSB = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.USB_2, Lannoria.Network.Connector.EnumGender.Female, 4);
          
            ConnectorInternalList.Add(tmpCon);
            ConnectorInternalList.Add(conMemory);
            ConnectorInternalList.Add(conPci133);
            ConnectorInternalList.Add(conPci266);

            // SCSI and USB go to the external list, so they are the only connectors
            // ExportedConnectors reports; ATAPI and IDE stay internal.
            ConnectorExternalList.Add(conSCSI);
            ConnectorInternalList.Add(conIDE);
            ConnectorInternalList.Add(conIDA);

            ConnectorExternalList.Add(conUSB);
             // Runs last, after the base has set Name, to add the behavior and the storage
             // controller.
             CommonConstructor();

        }
        /// <summary>
        /// The board takes its name from the parent, and parent.Name is read before the body runs,
        /// so parent must not be null.
        /// </summary>
        public Motherboard(Lannoria.Product.Definition.Computer.SystemBoard sysBoardDef, ComputerNode parent)
            : base(parent.Name, parent)
        {

            Connector.Connector[] tmpCon;

            tmpCon = Connector.FactoryConnector.Instance().Create(this, 
                Network.Connector.EnumPhysicalConnector.SocketA, Lannoria.Network.Connector.EnumGender.Female, 2);

            Connector.Connector[] conMemory 
                = Connector.FactoryConnector.Instance().Create(
                this, Network.Connector.EnumPhysicalConnector.Memory, 
                Lannoria.Network.Connector.EnumGender.Female, 4);

            Connector.Connector[] conPci133 
                = Connector.FactoryConnector.Instance().Create(
                this, Network.Connector.EnumPhysicalConnector.PCI_133MHz, 
                Lannoria.Network.Connector.EnumGender.Female, 6);

            Connector.Connector[] conPci266 
                = Connector.FactoryConnector.Instance().Create(
                this, Network.Connector.EnumPhysicalConnector.PCI_266MHz, 
                Lannoria.Network.Connector.EnumGender.Female, 6);

            // The board gets the same CPU, memory and PCI connectors as the name-only form, then
            // the definition's on-board connectors. CreateAll turns each ConnectionType into one
            // or more connectors; external ones go to the external list and internal ones to the
            // internal list.
            ConnectorInternalList.Add(tmpCon);
            ConnectorInternalList.Add(conMemory);
            ConnectorInternalList.Add(conPci133);
            ConnectorInternalList.Add(conPci266);
            foreach (ConnectionType c in sysBoardDef.arrOnBoardExternalConnector)
            {
                Connector.Connector[] con = Connector.FactoryConnector.Instance().CreateAll(this, c);
                foreach (Connector.Connector conItem in con)
                    ConnectorExternalList.Add(conItem);


            }
            foreach (ConnectionType c in sysBoardDef.arrOnBoardInternalConnector)
            {
                Connector.Connector[] con = Connector.FactoryConnector.Instance().CreateAll(this, c);
                foreach (Connector.Connector conItem in con)
                    ConnectorInternalList.Add(conItem);
            }

            // list of system bus types
            // ie: list of cards a system has
            // Expansion slots is just a place for that card to live...
            // is used for connection rules (ie: just test the max...)
            SlotMax = 0;
            // Each system bus adds st.MaxSlots female PCI_266MHz connectors to the internal list
            // and adds the same count to SlotMax. For example, buses with 4 and 2 slots add 6
            // connectors and give SlotMax 6.
            foreach (Lannoria.Product.Definition.Computer.SystemBusType st in sysBoardDef.arrSystemBusList)
            {
                Connector.Connector[] conSlot
                    = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_266MHz, Lannoria.Network.Connector.EnumGender.Female, st.MaxSlots);
                
                ConnectorInternalList.Add(conSlot);
                
                SlotMax += st.MaxSlots;
                
                foreach (ExpansionSlot eSlot in st.arrExpansionSlot)
                {
                }
            }

            CommonConstructor();

        }
        private void CommonConstructor()
        {
            // Behavior is assigned before its bandwidth cap, since the cap is written through it.
            // The cap is the normalized value of 1 Giga of data.
            Behavior = new Behavior.InterLeaveBehavior("Behavior:" + Name, this);
            Behavior.DeviceBandwidthMax.Normalized = new Data(1, Multiplier.Giga).Normalized;
                        
            // The controller is a RAIDControllerChip built with the name-only constructor, giving
            // an FC_2GB interface, two SCSI_VHDCI connectors and JBOD, and a null parent. Its
            // connectors are not added to the board's lists.
            storageControllerChip = new Chip.RAIDControllerChip("StorageController" + Name, null);
        }
        #region Properties
        [Obsolete("Use Slot Max instead")]
        public int MaxSlots
        {
            set
            {
                SlotMax = value;
            }
            get
            {
                return SlotMax;
            }

        }
        /// <summary>
        /// The definition constructor sets this to the sum of the bus slot counts; for the
        /// name-only board it stays 0 unless assigned.
        /// </summary>
        private int slotMax = 0;
        public int SlotMax
        {
            set
            {
                slotMax = value;
            }
            get
            {
                return slotMax;
            }
        }

        public int SlotOccupied
        {
            get
            {
                int slot = 0;
                // Counts the connected connectors among those the internal list returns for the
                // PCI family; external connectors are not counted.
                Connector.Connector[] conList = ConnectorInternalList[Network.Connector.Family.EnumConnectorFamily.PCI];
                foreach (Connector.Connector c in conList)
                {
                    if (c.IsConnected)
                         slot++;
                }
                return slot;
            }
        }
        public int SlotAvailable
        {
            get
            {
                // The result is not clamped: a name-only board with SlotMax 0 and one connected
                // PCI-family connector reports -1.
                return SlotMax - SlotOccupied;
            }
        }

        /// <summary>
        /// The cast requires the base Parent to be a ComputerNode; both constructors accept only a
        /// ComputerNode.
        /// </summary>
        public new Lannoria.Network.Node.Device.Computer.ComputerNode Parent
        {
            get
            {
                return (Lannoria.Network.Node.Device.Computer.ComputerNode)base.Parent;
            }
            set
            {
                base.Parent = value;
            }
        }
        #endregion
        #region Connector
        private Connector.ConnectorList connectorInternalList
            = new Network.Connector.ConnectorList();
        /// <summary>
        /// List of internal cards, controllers, and devices
        /// that reside inside the motherboard
        /// </summary>
        public Connector.ConnectorList ConnectorInternalList
        {
            get
            {
                return connectorInternalList;
            }
        }
        private Connector.ConnectorList connectorExternalList
            = new Network.Connector.ConnectorList();

        /// <summary>
        /// List of included ports on the MB that can
        /// connect to outside devices
        /// </summary>
        public Connector.ConnectorList ConnectorExternalList
        {
            get
            {
                return connectorExternalList;
            }
        }
        #endregion
        private Chip.StorageControllerChip storageControllerChip;
        /// <summary>
        /// Storage Controller
        /// </summary>
        /// <remarks>
        /// A chip
        /// </remarks>
        public Chip.StorageControllerChip StorageController
        {
            get
            {
                return storageControllerChip;
            }
            set
            {
                storageControllerChip = value;
            }
        }
        /// <summary>
        /// Only the external list is exported. A new list and a new array are built on each read.
        /// </summary>
        public override Lannoria.Network.Connector.Connector[] ExportedConnectors
        {
            get
            {
                // Create a connector list, this will output the associated connectors
                Network.Connector.ConnectorList cl = new Network.Connector.ConnectorList();

                cl.Add(connectorExternalList);
                return cl.ToArray();
            }
        }
        public override Lannoria.Network.Connector.Connector[] Connectors
        {
            get
            {
                // Create a connector list, this will output the associated connectors
                Network.Connector.ConnectorList cl = new Network.Connector.ConnectorList();

                // Internal connectors come first, then external ones.
                cl.Add(ConnectorInternalList);
                cl.Add(ConnectorExternalList);
                return cl.ToArray();
            }
        }
    }

    [Serializable]
    public class ProcessorNode : SingleEndedDeviceNode
    {
        #region Constructors
        public ProcessorNode(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            // One male SocketA connector. The name-only constructor writes the field and the
            // definition constructor goes through the Socket setter, with the same result.
            socket = Network.Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.SocketA, Network.Connector.EnumGender.Male);
            Behavior = new Behavior.InterLeaveBehavior("Behavior:" + Name, this);
        }
        public ProcessorNode(Processor processor, string name, CompoundConnectedNode parent)
            : base(processor, name, parent)
        {
            Socket = Network.Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.SocketA, Network.Connector.EnumGender.Male);
            Behavior = new Behavior.InterLeaveBehavior("Behavior:" + Name, this);
        }

        #endregion

        #region Properties
        public new Behavior.InterLeaveBehavior Behavior
        {
            get { return (Behavior.InterLeaveBehavior)base.Behavior; }
            set { base.Behavior = value; }
        }
        public new Lannoria.Product.Definition.Computer.Processor DeviceDefinition
        {
            get { return (Processor)base.DeviceDefinition; }
            set { base.DeviceDefinition = value; }
        }

        private Connector.Connector socket;
        public Connector.Connector Socket
        {
            get
            {
                return this.socket;
            }
            set
            {
                this.socket = value;
            }
        }
        #endregion

        #region NetList
        public override Lannoria.Network.Connector.Connector[] Connectors
        {
            get
            {
                Network.Connector.Connector[] con = new Network.Connector.Connector[1];
                // Reads the field directly, so a connector assigned later through Socket is what
                // appears here.
                con[0] = socket;
                return con;
            }
        }

        #endregion
    }

    [Serializable]
    public class SystemBusNode : PassthroughDeviceNode
    {
        public SystemBusNode(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            Behavior = new Behavior.PassthroughBehavior("Behavior:" + Name, this);
        }
        public SystemBusNode(Product.Definition.Device dev, string name, CompoundConnectedNode parent)
            : base(dev, name, parent)
        {
            Behavior = new Behavior.PassthroughBehavior("Behavior:" + Name, this);
        }
        public new Behavior.PassthroughBehavior Behavior
        {
            get { return base.Behavior; }
            set { base.Behavior = value; }
        }
        public override Lannoria.Network.Connector.Connector[] Connectors
        {
            get
            {
                // The bus has no connectors of its own, so a new empty array is returned on each
                // read.
                Network.Connector.Connector[] con = new Network.Connector.Connector[0];
                return con;
            }
        }
    }
}
