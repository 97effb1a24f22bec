using System;
using Lannoria.Common.Quantity;
using Lannoria.Network.Exception;

namespace Lannoria.Network.Connection
{
    /// <summary>
    /// A connection whose two ends carry an affinity: the part of a data flow between two
    /// connectors. Base of ElementDataPath (across an edge) and PassthroughElement (through a node).
    /// </summary>
    [Serializable]
    public abstract class Element : Connection
    {
        public Element(ElementEndPoint endPointOne, ElementEndPoint endPointTwo)
            : base(endPointOne, endPointTwo)
        {
        }

        public new ElementEndPoint EndPointOne
        {
            get { return (ElementEndPoint) base.EndPointOne; }
        }

        public new ElementEndPoint EndPointTwo
        {
            get { return (ElementEndPoint) base.EndPointTwo; }
        }

        /// <summary>
        /// The end whose affinity has the given sign; throws when neither end has it.
        /// </summary>
        public ElementEndPoint this[Affinity.Sign sign]
        {
            get
            {
                if (EndPointOne.Affinity.Sign_ == sign)
                {
                    return EndPointOne;
                }
                if (EndPointTwo.Affinity.Sign_ == sign)
                {
                    return EndPointTwo;
                }
                throw new ElementException("No end point with affinity sign " + sign.ToString());
            }
        }

        public new ElementEndPoint this[Node.Node n]
        {
            get { return (ElementEndPoint) base[n]; }
        }

        public new ElementEndPoint this[Connector.Connector c]
        {
            get { return (ElementEndPoint) base[c]; }
        }

        /// <summary>
        /// What crosses the element: the lesser of the two ends' rates, e.g. sent 100 and
        /// received 80 gives 80.
        /// </summary>
        public override Bandwidth BandwidthUtilized
        {
            get
            {
                return new Bandwidth(Math.Min(EndPointOne.Affinity.Normalized, EndPointTwo.Affinity.Normalized));
            }
        }
    }
}
