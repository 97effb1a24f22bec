/*
 * Pairs a device name with its number of ports as a serializable BaseInfo record. Both values are
 * stored as given, so Ports may be zero or negative.
 */
using System;
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    [Serializable]
    public class ConnectionData : BaseInfo
    {
        private string deviceName;
        private int ports;

        public ConnectionData()
            : base()
        {
        }
       
        public string DeviceName
        {
            get { return deviceName; }
            set { deviceName = value; }
        }
        
        public int Ports
        {
            get { return ports; }
            set { ports = value;}
        }
    }
}
