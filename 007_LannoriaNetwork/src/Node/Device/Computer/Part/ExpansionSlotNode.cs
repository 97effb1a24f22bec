/*
 * Passthrough node for an expansion slot with two PCI_100MHz connectors: a female one on the card
 * side and a male one on the bus side. Both constructors build the same pair and a
 * PassthroughBehavior. Connectors reports them as a fixed pair, card connector first.
 */
using System;

namespace Lannoria.Network.Node.Device.Computer.Part
{
    using Network = Lannoria.Network;
    [Serializable]
    public class ExpansionSlotNode : PassthroughDeviceNode
    {
        /// <summary>
        /// Both connectors are set only in the constructors; neither has a setter.
        /// </summary>
        private Connector.Connector connectorExpansionCard;
        private Connector.Connector connectorBus;
        public ExpansionSlotNode(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            connectorExpansionCard = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_100MHz, Network.Connector.EnumGender.Female);
            connectorBus = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_100MHz, Network.Connector.EnumGender.Male);
            Behavior = new Behavior.PassthroughBehavior("Behavior:" + Name, this);

        }
        /// <summary>
        /// This constructor creates the same card and bus connectors. The slot definition is not a
        /// device definition, so the base gets none.
        /// </summary>
        public ExpansionSlotNode(Lannoria.Product.Definition.Computer.ExpansionSlot expansionSlot, string name, CompoundConnectedNode parent)
            : base(null, name, parent)
        {
            connectorExpansionCard = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_100MHz, Network.Connector.EnumGender.Female);
            connectorBus = Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_100MHz, Network.Connector.EnumGender.Male);
            Behavior = new Behavior.PassthroughBehavior("Behavior:" + Name, this);
        }
        #region Properties
        /// <summary>
        /// Hides the base property with the passthrough type. It reads and writes the base value
        /// directly, with no cast.
        /// </summary>
        public new Behavior.PassthroughBehavior Behavior 
        { 
            get { return base.Behavior; }
            set { base.Behavior = value; }
        }
        #endregion
        #region Connectors
        public Connector.Connector ConnectorExpansionCard
        {
            get
            {
                return connectorExpansionCard;
            }
        }
        public Connector.Connector ConnectorBus
        {
            get
            {
                return connectorBus;
            }
        }
        #endregion

        public override Lannoria.Network.Connector.Connector[] Connectors
        {
            get
            {
                // A new array is built on each read, so changing it does not affect the slot's
                // fields.
                Lannoria.Network.Connector.Connector[] con = new Network.Connector.Connector[2];
                con[0] = ConnectorExpansionCard;
                con[1] = ConnectorBus;
                return con;
            }
        }
    }
}
