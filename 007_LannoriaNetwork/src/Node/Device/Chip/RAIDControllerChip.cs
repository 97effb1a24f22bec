/*
 * Storage controller chip that fills the connector lists created by StorageControllerChip and sets
 * the disk configuration to JBOD.
 */
using System;

namespace Lannoria.Network.Node.Device.Chip
{
    using Network = Lannoria.Network;
    [Serializable]
    public class RAIDControllerChip : StorageControllerChip
    {
        public RAIDControllerChip(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            // Without a definition the chip gets a fixed FC_2GB host interface and two SCSI_VHDCI
            // storage connectors; the last argument gives the count.
            ConnectorInterface.Add(Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.FC_2GB, Network.Connector.EnumGender.Male));
            ConnectorStorageDevices.Add(Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.SCSI_VHDCI, Network.Connector.EnumGender.Male, 2));
            Config = EnumDiskConfig.JBOD;
        }
        public RAIDControllerChip(Product.Definition.Storage.RAID rd, string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            // With a RAID definition, CreateAll builds the interface connectors from the
            // definition's ExternalInterface, while the storage side gets a single SCSI_VHDCI
            // connector.
            ConnectorInterface.Add(Connector.FactoryConnector.Instance().CreateAll(this, rd.ExternalInterface));
            ConnectorStorageDevices.Add(Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.SCSI_VHDCI, Network.Connector.EnumGender.Male));
            Config = EnumDiskConfig.JBOD;
        }

    }
}
