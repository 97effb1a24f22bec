using System;
using Lannoria.Network.Connector;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Public fields rather than properties, so serialization and binding see them directly.
    /// </summary>
    [Serializable]
    public class Connection : BaseInfo
    {
        public string SourceNodeID;
        public string DestNodeID;
        public int SourceNodePort;
        public int DestNodePort;
        public string SourceNodeName;
        public string DestNodeName;
        /// <summary>
        /// Folder ids let a connection point to nodes held inside folders.
        /// </summary>
        public string SourceParentID;   // Id of the in-folder of source node
        public string DestParentID;     // Id of the in-folder of destination node
        public Connector sourceConnector;
        public Connector descConnector;

        public Connection() : base() { }
    }
}
