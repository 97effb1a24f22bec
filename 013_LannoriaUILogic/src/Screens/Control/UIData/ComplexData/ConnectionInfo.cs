/*
 * Describes one link between an infrastructure item and a device, with a port on each side, as a
 * serializable BaseInfo record.
 */
using System;
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    [Serializable]
    public class ConnectionInfo : BaseInfo
    {
        private string infrastructure;
        private string infrastructureport;
        private string device;
        private string deviceport;

        public ConnectionInfo() : base()
        {
        }


        public string Infrastructure
        {
            get {return infrastructure;}
            set {infrastructure = value;}
        }

        /// <summary>
        /// Ports are strings here, unlike ConnectionData.Ports, so no numeric range is enforced and
        /// any label can be stored.
        /// </summary>
        public string InfrastructurePort
        {
            get {return infrastructureport;}
            set {infrastructureport = value;}
        }

        public string Device
        {
            get { return device; }
            set { device = value; }
        }

        public string DevicePort
        {
            get { return deviceport; }
            set { deviceport = value; }
        }  
    }
}
