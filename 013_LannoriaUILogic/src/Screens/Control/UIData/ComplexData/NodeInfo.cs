using System;
using System.Collections;
using System.Collections.Generic;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// A node that can be one end of a connection, with the labels of its open connectors in
    /// Connectors and the connectors themselves, at the same positions, in connectorList.
    /// </summary>
    [Serializable]
    public class NodeInfo : BaseInfo
    {
        public string nodeName = string.Empty;
        public ArrayList Connectors = new ArrayList();
        public List<Lannoria.Network.Connector.Connector> connectorList = new List<Lannoria.Network.Connector.Connector>();
        /// <summary>
        /// Index into connectorList of the port the user chose; -1 lets the connection pick one.
        /// </summary>
        public int selectedPort = -1;

        private int ports;

        public NodeInfo()
            : base()
        {
        }

        public int Ports
        {
            get { return ports; }
            set { ports = value; }
        }
    }
}
