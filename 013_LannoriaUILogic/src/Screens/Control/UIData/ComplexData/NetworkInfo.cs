/*
 * Row data for one network device, with its name, type, model, port count and port speed, on top
 * of BaseInfo.
 */
using System;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    /// <summary>
    /// Network device as listed on the network screen.
    /// </summary>
    [Serializable]
    public class NetworkInfo : BaseInfo
    {
        private string name;
        private string type;
        private string model;
        /// <summary>
        /// Port count is an int and reads as 0 until set; port speed is text and reads as null, so
        /// no speed unit or conversion is handled here.
        /// </summary>
        private int ports;
        private string portspeed;

        public NetworkInfo()
            : base()
        {
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        public string Model
        {
            get { return model; }
            set { model = value; }
        }

        public int Ports
        {
            get { return ports; }
            set { ports = value; }
        }

        public string PortSpeed
        {
            get { return portspeed; }
            set { portspeed = value; }
        }
    }
}
