/*
 * Abstract chip that keeps its connectors in two lists, a storage-device side and a host-interface
 * side. Derived constructors fill both lists, which already exist because field initializers run
 * before any constructor body. Connectors reports both lists with storage first, while
 * ExportedConnectors reports only the interface side, so the storage side stays inside the owning
 * node. The disk configuration defaults to JBOD and is carried over when one controller is swapped
 * for another.
 */
using System;

namespace Lannoria.Network.Node.Device.Chip
{
    using Network = Lannoria.Network;
    #region StorageControllerChip
    [Serializable]
    public abstract class StorageControllerChip : Chip
    {
        #region Contruct
        public StorageControllerChip(string name, CompoundConnectedNode parent)
            : base(name, parent)
        { }

        #endregion

        #region Support Methods
        public EnumDiskConfig Config
        {
            set
            {
                config = value;
            }
            get
            {
                return this.config;
            }
        }

        protected override void OnSwapFrom(Node n)
        {
            // The cast throws InvalidCastException when the source is not a StorageControllerChip.
            // Config is copied before the base swap runs.
            StorageControllerChip fromNode = (StorageControllerChip)n;

            // Do specific copy
            Config = fromNode.Config;

            base.OnSwapFrom(fromNode);
        }
        #endregion

        #region Private Fields
        private EnumDiskConfig config = EnumDiskConfig.JBOD;
        private Network.Connector.ConnectorList connectorStorageDevices = new Network.Connector.ConnectorList();
        private Network.Connector.ConnectorList connectorInterface = new Network.Connector.ConnectorList();
        #endregion

        #region Network List
        public Network.Connector.ConnectorList ConnectorStorageDevices
        {
            get { return this.connectorStorageDevices; }
        }

        public Network.Connector.ConnectorList ConnectorInterface
        {
            get { return this.connectorInterface; }
            // Replacing the list drops every connector added to the old list from both connector
            // reports. The storage list has no setter.
            set { this.connectorInterface = value; }
        }

        /// <summary>
        /// Sealed, so derived chips cannot change which lists are reported. A new list and a new
        /// array are built on each read.
        /// </summary>
        public sealed override Lannoria.Network.Connector.Connector[] ExportedConnectors
        {
            get
            {
                Network.Connector.ConnectorList cl = new Network.Connector.ConnectorList();

                cl.Add(ConnectorInterface);

                return cl.ToArray();
            }
        }
        public sealed override Lannoria.Network.Connector.Connector[] Connectors
        {
            get
            {
                // Create a connector list, this will output the associated connectors
                Network.Connector.ConnectorList cl = new Network.Connector.ConnectorList();
                
                cl.Add(ConnectorStorageDevices);
                cl.Add(ConnectorInterface);
                
                // Try to return the array
                return cl.ToArray();
            }
        }
        #endregion

        #region Nested Type - EnumDiskConfig
        public enum EnumDiskConfig
        {
            RAID_0,
            RAID_1,
            RAID_1_0,
            RAID_3,
            RAID_5,
            JBOD
        }
        #endregion


    }
    #endregion
}
