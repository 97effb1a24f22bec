/*
 * A test node that creates a chosen number of Fibre Channel and Ethernet connectors per speed
 * through FactoryConnector, so matching can be exercised with controlled sets. The first
 * constructor makes every connector female, and the second takes a gender for each speed. The
 * connectors are held in an FC list and an Ethernet list, and Connectors merges them into one
 * array each time it is read.
 */
using Lannoria.Network.Connector;
using Lannoria.Network.Node;

namespace Lannoria.Network.Match.UTest
{
    using Connector = Lannoria.Network.Connector.Connector;
    class TNode : ConnectedNode
    {
        ConnectorList connectorsFC = new ConnectorList();
        ConnectorList connectorsEthernet = new ConnectorList();

        /// <summary>
        /// Each count is how many connectors of that speed to create. For example,
        /// TNode("a",2,0,1,0,0,0) gives two FC_1GB and one FC_10GB connectors, all female. eth1mb
        /// feeds Ethernet_10Mbps, eth2mb feeds Ethernet_100Mbps and eth1gb feeds Ethernet_1Gbps.
        /// </summary>
        internal TNode(string name, int nfc1gb, int nfc2gb, int nfc10gb, int eth1mb, int eth2mb, int eth1gb)
            : base(name, null)
        {
            Connector[] fc1 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female, nfc1gb);
            Connector[] fc2 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_2GB, EnumGender.Female, nfc2gb);
            Connector[] fc10 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_10GB, EnumGender.Female, nfc10gb);

            Connector[] eth1 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.Ethernet_10Mbps, EnumGender.Female, eth1mb);
            Connector[] eth2 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.Ethernet_100Mbps, EnumGender.Female, eth2mb);
            Connector[] eth4 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.Ethernet_1Gbps, EnumGender.Female, eth1gb);

            // Within each list the lower speeds are added first.
            this.ConnectorsFC.Add(fc1);
            this.ConnectorsFC.Add(fc2);
            this.ConnectorsFC.Add(fc10);

            this.ConnectorsEthernet.Add(eth1);
            this.ConnectorsEthernet.Add(eth2);
            this.ConnectorsEthernet.Add(eth4);
        }

        /// <summary>
        /// Same layout as the other constructor, but each count is followed by the gender for that
        /// speed, so mixed-gender sets can be built for the gender branches of matching.
        /// </summary>
        internal TNode(string name,
            int nfc1gb, EnumGender nfc1gbGender, int nfc2gb, EnumGender nfc2gbGender, int nfc10gb, EnumGender nfc10gbGender,
            int eth1mb, EnumGender eth1mbGender, int eth2mb, EnumGender eth2mbGender, int eth1gb, EnumGender eth1gbGender)
            : base(name, null)
        {
            Connector[] fc1 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, nfc1gbGender, nfc1gb);
            Connector[] fc2 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_2GB, nfc2gbGender, nfc2gb);
            Connector[] fc10 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_10GB, nfc10gbGender, nfc10gb);

            Connector[] eth1 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.Ethernet_10Mbps, eth1mbGender, eth1mb);
            Connector[] eth2 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.Ethernet_100Mbps, eth2mbGender, eth2mb);
            Connector[] eth4 = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.Ethernet_1Gbps, eth1gbGender, eth1gb);

            this.ConnectorsFC.Add(fc1);
            this.ConnectorsFC.Add(fc2);
            this.ConnectorsFC.Add(fc10);

            this.ConnectorsEthernet.Add(eth1);
            this.ConnectorsEthernet.Add(eth2);
            this.ConnectorsEthernet.Add(eth4);
        }

        internal ConnectorList ConnectorsFC
        {
            get
            {
                return connectorsFC;
            }
        }

        internal ConnectorList ConnectorsEthernet
        {
            get
            {
                return connectorsEthernet;
            }
        }

        /// <summary>
        /// Builds a new list on every read, with FC connectors first and then Ethernet, so both
        /// groups reach matching as one array.
        /// </summary>
        public override Connector[] Connectors
        {
            get
            {
                ConnectorList connectors = new ConnectorList();
                connectors.Add(ConnectorsFC);
                connectors.Add(ConnectorsEthernet);
                return connectors.ToArray();
            }
        }
    }
}
