/*
 * Holds one bottleneck row: a device, its description and two bandwidth figures. All four are
 * plain strings on top of BaseInfo, with no parsing or validation.
 */
using Lannoria.Engine;
using Lannoria.Network.Connector;
using Lannoria.Network;

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    public class BottleneckInfo : BaseInfo
    {
        private string device;
        private string description;
        private string maxbandwidth;
        private string calculatedbandwidth;

        public BottleneckInfo()
            : base()
        {
        }

        public string Device
        {
            get {return device;}
            set {device = value;}
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        /// <summary>
        /// Kept as text, so the unit and format are whatever the caller stored. Nothing here
        /// compares it with CalculatedBandwidth.
        /// </summary>
        public string MaxBandwidth
        {
            get { return maxbandwidth; }
            set { maxbandwidth = value; }
        }

        public string CalculatedBandwidth
        {
            get { return calculatedbandwidth; }
            set { calculatedbandwidth = value; }
        }
    }
}
