/*
 * Storage controller chip with a PCI_100MHz host interface and two SCSI_VHDCI storage connectors.
 * Config is not set here, so it keeps the JBOD default of the base field.
 */
using System;

namespace Lannoria.Network.Node.Device.Chip
{
    using Network = Lannoria.Network;
    [Serializable]
    public class RAITControllerChip : StorageControllerChip
    {
        public RAITControllerChip(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            ConnectorInterface.Add(Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.PCI_100MHz, Network.Connector.EnumGender.Male));
            ConnectorStorageDevices.Add(Connector.FactoryConnector.Instance().Create(this, Network.Connector.EnumPhysicalConnector.SCSI_VHDCI, Network.Connector.EnumGender.Male, 2));
        }
    }
}
