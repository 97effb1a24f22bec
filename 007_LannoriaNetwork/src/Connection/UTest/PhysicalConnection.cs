/*
 * Gives Connection a concrete subclass for tests with fixed bandwidth: a maximum of 100 Mega per
 * second and nothing used. Remaining therefore equals the maximum, and the utilized percent is 0.
 */
using System;
using Lannoria.Common.Quantity;
using Lannoria.Network.Connector;

namespace Lannoria.Network.Connection.UTest
{
    [Serializable]
    class PhysicalConnection : Connection
    {
        override public Bandwidth BandwidthUtilized
        {
            get { return new Bandwidth(0d); }
        }

        override public Bandwidth BandwidthMax
        {
            get { return new Bandwidth(100d, Multiplier.Mega, Multiplier.Second); }
        }

        /// <summary>
        /// Wraps each connector in a new EndPoint; the base constructor then links both endpoints
        /// to this connection.
        /// </summary>
        internal PhysicalConnection(Connector.Connector endOne,
            Connector.Connector endTwo)
            : base(new EndPoint(endOne), new EndPoint(endTwo))
        {
        }

        internal PhysicalConnection(Connector.Connector endOne,
            Connector.Connector endTwo,
            ProtocolMap colProtocolRequested)
            : base(new EndPoint(endOne), new EndPoint(endTwo), colProtocolRequested)
        {
        }
    }
}
