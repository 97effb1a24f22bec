/*
 * Stands in for nearline storage as a tape drive node that offers female FC 2GB and female SCSI
 * VHDCI peripheral connectors. While none is connected, Connectors lists both so either one can be
 * matched. Once one is connected, only that one is exposed. More than one connected connector
 * makes both ExternalConnector and Connectors throw ExceptionConnector.
 */
using System;

using Lannoria.Network.Exception;

namespace Lannoria.Network.Node.Device.Storage
{
    [Serializable]
    public class NearlineStoragePlaceholder : TapeDriveNode
    {
        public NearlineStoragePlaceholder(string name, CompoundConnectedNode parent) : base(name, parent)
        {
            // The field initializer runs before the base constructor, so the list already exists
            // here; FC is added first, then SCSI.
            this.PeripheralConnectorList.Add(Connector.FactoryConnector.Instance().Create(this, Connector.EnumPhysicalConnector.FC_2GB, Connector.EnumGender.Female));
            this.PeripheralConnectorList.Add(Connector.FactoryConnector.Instance().Create(this, Connector.EnumPhysicalConnector.SCSI_VHDCI, Connector.EnumGender.Female));
        }
        public NearlineStoragePlaceholder(string name, CompoundConnectedNode parent, Connector.EnumPhysicalConnector connectorType, Connector.EnumGender gender) : base(name, parent, connectorType, gender)
        {
            this.PeripheralConnectorList.Add(Connector.FactoryConnector.Instance().Create(this, Connector.EnumPhysicalConnector.FC_2GB, Connector.EnumGender.Female));
            this.PeripheralConnectorList.Add(Connector.FactoryConnector.Instance().Create(this, Connector.EnumPhysicalConnector.SCSI_VHDCI, Connector.EnumGender.Female));
        }
        public Connector.ConnectorList PeripheralConnectorList
        {
            get { return peripheralConnectorList; }
        }

        /// <summary>
        /// Consults only the peripheral list, not the connector made by the base constructor. It
        /// throws when none is connected, returns the connected one when there is exactly one, and
        /// throws when there are more.
        /// </summary>
        public override Connector.Connector ExternalConnector
        {
            get 
            { 
                Connector.Connector[] conn = this.PeripheralConnectorList[Connector.EnumState.Connected];
                if (conn.Length <= 0)
                {
                    throw new ExceptionConnector("Not sure which connector to return");
                }
                if (conn.Length == 1)
                {
                    return conn[0];
                }
                {
                    throw new ExceptionConnector("Not allowed to connect more than one connector. Even though it may should more than 1 connectors, but once a single connector is used, the otherones are retracted. Please report this error to program vendor.");
                }

            }
        }
        /// <summary>
        /// Unlike ExternalConnector, this does not throw when nothing is connected: it returns
        /// every peripheral connector so a connection can still pick one.
        /// </summary>
        public override Connector.Connector[] Connectors
        {
            get
            {
                Connector.Connector[] conn = this.PeripheralConnectorList[Connector.EnumState.Connected];
                if (conn.Length <= 0)
                {
                    return this.PeripheralConnectorList.ToArray();
                }
                if (conn.Length == 1)
                {
                    return conn;
                }
                {
                    throw new ExceptionConnector("Not allowed to connect more than one connector. Even though it may should more than 1 connectors, but once a single connector is used, the otherones are retracted. Please report this error to program vendor.");
                }
            }
        }

        private Connector.ConnectorList peripheralConnectorList = new Connector.ConnectorList();
    }
}
