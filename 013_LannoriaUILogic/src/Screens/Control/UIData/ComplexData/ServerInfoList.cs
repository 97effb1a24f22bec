using System;
using System.Collections;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Strongly typed collection of ServerInfo.
    /// </summary>
    [Serializable]
    public class ServerInfoList : CollectionBase
    {
        public ServerInfoList() : base() { }

        public ServerInfo this[int index]
        {
            get { return (ServerInfo)List[index]; }
        }

        /// <summary>
        /// The same instance is added only once.
        /// </summary>
        public void Add(ServerInfo serverInfo)
        {
            if (!List.Contains(serverInfo))
                List.Add(serverInfo);
        }
    }
}
