#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Network
{
    /// <summary>
    /// Provides all the network devices collected from solution and configuration: switches
    /// (interconnects) apart from bridges, routers and serverless backup devices
    /// </summary>
    public class Network
    {
        #region Private Data members

        private NetworkDeviceMap bridges = new NetworkDeviceMap();
        private NetworkDeviceMap interconnects = new NetworkDeviceMap();

        #endregion

        public Network()
        {
        }

        #region Version 2.0 Support

        public NetworkDeviceMap Bridges
        {
            get { return this.bridges; }
        }

        public NetworkDeviceMap Interconnects
        {
            get { return this.interconnects; }
        }

        #endregion
    }
}
