/*
 * Models a link between two endpoints whose connectors must pass a set of configurable checks
 * before the link counts as connected. Construction ties both endpoints back to the connection.
 * Connect then runs the checks chosen in the static ValidationLevel map: same connector
 * sub-family, opposite gender and protocol coverage. It fills Protocols with what both connectors
 * share and sets the private connected flag, while any failure calls DisConnect and throws. The
 * endpoint and node lookups call Validate first, so they only work after a successful or forced
 * Connect. Subclasses supply the bandwidth figures behind the remaining-bandwidth properties, the
 * XML snapshot and the trace summary.
 */
#region

using System;
using System.Xml;
using Lannoria.Common.Configuration;
using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Network.Connector;
using Lannoria.Network.Exception;
using Lannoria.Network.Node;

#endregion

namespace Lannoria.Network.Connection
{
    /// <summary>
    /// Summary description for Connection.
    /// </summary>
    [Serializable]
    public abstract class Connection
    {
        /// <summary>
        /// Shared by every connection. The static constructor seeds it with Physical and Connect
        /// reads it on each call, so editing or replacing it changes the checks for all later
        /// connections.
        /// </summary>
        private static ValidationLevelMap validationLevelMap = new ValidationLevelMap();

        protected EndPoint endPointOne; // first end

        protected EndPoint endPointTwo; // second end
        private Bandwidth bandwidthMax = new Bandwidth(0d, Multiplier.Mega, Multiplier.NONE);

        /// <summary>
        /// Fixed at construction and reported by GUID; Equals does not use it.
        /// </summary>
        private Guid guid = Guid.NewGuid();

        // physical state of the connection
        private bool connected = false;

        // Protocols supported at both ends
        private ProtocolMap colProtocol = new ProtocolMap();

        // Protocols requested on this connection
        private ProtocolMap colProtocolRequested = new ProtocolMap();

        /// <summary>
        /// Sets each endpoint's back-pointer so that EndPoint.Connection and EndPoint.OppositeEnd
        /// can find this connection; a null endpoint fails here with a NullReferenceException.
        /// Protocols and the requested set start empty from their initializers.
        /// </summary>
        public Connection(EndPoint endPointOne, EndPoint endPointTwo)
        {
            this.endPointOne = endPointOne;
            this.endPointTwo = endPointTwo;
            this.endPointOne._Connection_ = this;
            this.endPointTwo._Connection_ = this;
        }

        public Connection(EndPoint endPointOne,
            EndPoint endPointTwo, ProtocolMap colProtocolRequested)
            : this(endPointOne, endPointTwo)
        {
            // Replaces the empty requested map. With the Protocol level on, Connect fails unless
            // every protocol in this map is shared by both connectors.
            this.colProtocolRequested = colProtocolRequested;
        }

        /// <summary>
        /// Physical is the default level of the shared map, set once; callers may clear or change
        /// the levels afterwards.
        /// </summary>
        static Connection()
        {
            ValidationLevelSetup();
        }

        // validation
        public static void ValidationLevelSetup()
        {
            // ValidationLevelMap.Add removes an existing entry first, so calling this again leaves
            // a single Physical entry.
            ValidationLevel.Add(EnumValidationLevel.Physical);
        }

        public abstract Bandwidth BandwidthUtilized { get; }
        public abstract Bandwidth BandwidthMax { get; }

        public virtual void Connect()
        {
            // Cleared first so that Valid reports false during the checks and after any failure,
            // and the lookup indexers refuse to work.
            Connected = false;

            // Each failed check calls DisConnect before throwing, which clears Protocols and
            // disconnects both connectors, so a failed attempt leaves neither connector connected.
            if (ValidationLevel[EnumValidationLevel.Physical])
            {
                if (EndPointOne.Connector == null || EndPointTwo.Connector == null)
                {
                    DisConnect();
                    throw new ExceptionConnection(
                        "Cannot establish an edge connection as connectors do not exist.");
                }

                // Connectors of different sub-families are rejected here, before gender or
                // protocols are looked at.
                if (EndPointOne.Connector.SubFamily != EndPointTwo.Connector.SubFamily)
                {
                    DisConnect();
                    throw new ExceptionConnection(
                        "Cannot establish an edge connection with different type of connectors.");
                }
            }

            // With Gender on, two connectors of equal gender are rejected, while one of each
            // gender passes.
            if (ValidationLevel[EnumValidationLevel.Gender])
            {
                if (EndPointOne.Connector.Gender == EndPointTwo.Connector.Gender)
                {
                    DisConnect();
                    throw new ExceptionConnection(
                        "Cannot establish an edge connection with same gender of connectors.");
                }
            }

            // Protocols is rebuilt on every call from the protocols found in both connectors'
            // lists. Example: one end offers {A, B} and the other {B, C}, so Protocols gets B; a
            // request for {B} passes and a request for {C} throws. An empty request list always
            // passes.
            if (ValidationLevel[EnumValidationLevel.Protocol])
            {
                // find intersection of protocols
                Protocols.Clear();

                foreach (Protocol edge in EndPointOne.Connector.Protocols)
                {
                    if (EndPointTwo.Connector.Protocols.Exist(edge))
                    {
                        Protocols.Add(edge);
                    }
                }


                // Walks the other connector's list with the same membership test, so what it adds
                // is again limited to protocols both ends offer.
                foreach (Protocol protocol2 in EndPointTwo.Connector.Protocols)
                {
                    if (EndPointOne.Connector.Protocols.Exist(protocol2))
                    {
                        Protocols.Add(protocol2);
                    }
                }

                // Check if the protocols are satisfied
                foreach (Protocol protocolRequest in ProtocolRequested)
                {
                    if (Protocols.Exist(protocolRequest) == false)
                    {
                        DisConnect();
                        throw new ExceptionConnection(
                            "Cannot honor all protocols requested for this edge connection .");
                    }
                }
            }

            // final connected state
            Connected = true;
        }

        public void Connect(bool forced)
        {
            // Forced mode sets the flag directly. No check runs and Protocols keeps whatever it
            // held, so Valid becomes true as long as both endpoints and their connectors exist.
            if (forced) { this.Connected = true; return; }

            Connect();
        }


        /// <summary>
        /// Calls DisConnect on each connector that exists, so Connect can call it on the
        /// null-connector failure too.
        /// </summary>
        public virtual void DisConnect()
        {
            // Cleared first so a disconnected connection reports no shared protocols.
            Protocols.Clear();
            if (this.EndPointOne.Connector != null)
                this.EndPointOne.Connector.DisConnect();
            if (this.EndPointTwo.Connector != null)
                this.EndPointTwo.Connector.DisConnect();
            Connected = false;
        }

        public void RefreshState()
        {
        }

        public EndPoint EndPointOne
        {
            get { return endPointOne; }
        }

        public EndPoint EndPointTwo
        {
            get { return endPointTwo; }
        }

        /// <summary>
        /// Goes through the connector indexer, so it needs a valid connection and matches by the
        /// connector's node, not by the connector itself.
        /// </summary>
        public EndPoint EndPoint(Connector.Connector c)
        {
            return this[c];
        }

        #region Behaviors

        // returns the endpoint corresponding to this node
        public EndPoint this[Node.Node n]
        {
            get
            {
                // Throws ElementException unless Valid, that is unless the connection is connected
                // and both endpoints and their connectors exist.
                Validate();
                // When both ends sit on node n there is no single answer, so it throws. A node on
                // neither end yields null rather than an error.
                if (EndPointOne.Connector.Node == n && EndPointTwo.Connector.Node == n)
                {
                    throw new ElementException("Both EndPoints belong to same no. Is it Passthrough");
                }
                else if (EndPointOne.Connector.Node == n)
                {
                    return endPointOne;
                }
                else if (EndPointTwo.Connector.Node == n)
                {
                    return endPointTwo;
                }
                else
                {
                    // node does not belong to this edge.
                }
                return null;
            }
        }

        internal EndPoint this[Connector.Connector c]
        {
            get
            {
                Validate();
                // The lookup is by the connector's node, so when both ends share a node this
                // throws even though the connectors differ.
                return this[c.Node];
            }
        }

        internal Node.Node OppositeNode(Node.Node node)
        {
            // If the node is on neither end, this[node] returns null and OppositeEndPoint turns
            // that into a DataPathException.
            EndPoint ep = this[node];
            return OppositeEndPoint(ep).Connector.Node;
        }

        internal Connector.Connector OppositeConnector(Connector.Connector connector)
        {
            EndPoint ep = this[connector];
            return OppositeEndPoint(ep).Connector;
        }

        internal EndPoint OppositeEndPoint(EndPoint endpoint)
        {
            // Matches by reference, not by Equals, so an endpoint that belongs to another
            // connection throws DataPathException.
            if (endpoint == null)
            {
                throw new DataPathException("Null endpoint not understood");
            }
            else if (EndPointOne == endpoint)
            {
                return EndPointTwo;
            }
            else if (EndPointTwo == endpoint)
            {
                return EndPointOne;
            }
            throw new DataPathException("Unable to find opposite end.");
        }

        public Connector.Connector _OppositeConnector_(Connector.Connector connector)
        {
            return OppositeConnector(connector);
        }

        /// <summary>
        /// Unlike the indexers, this skips Validate and tolerates null endpoints and connectors, so
        /// it works before Connect. When both ends are on the node, endpoint one's connector is
        /// returned.
        /// </summary>
        internal Connector.Connector GetConnector(Node.Node node)
        {
            if (EndPointOne != null && EndPointOne.Connector != null && EndPointOne.Connector.Node == node)
            {
                return EndPointOne.Connector;
            }

            if (EndPointTwo != null && EndPointTwo.Connector != null && EndPointTwo.Connector.Node == node)
            {
                return EndPointTwo.Connector;
            }

            return null;
        }

        /// <summary>
        /// True when either end's connector belongs to the node, whether or not Connect has
        /// succeeded.
        /// </summary>
        internal bool IsConnectedTo(Node.Node node)
        {
            if (GetConnector(node) != null)
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Properties

        #region Validation

        public virtual bool Valid
        {
            get
            {
                // Valid needs both endpoints, both connectors and the connected flag. For example,
                // a freshly built connection with both connectors set stays invalid until Connect
                // or Connect(true) runs.
                bool valid = true;

                if (EndPointOne == null || EndPointTwo == null)
                {
                    valid = false;
                }
                else if (EndPointOne.Connector == null || EndPointTwo.Connector == null)
                {
                    valid = false;
                }

                if (Connected)
                {
                    if (valid)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        protected virtual void Validate()
        {
            if (! Valid)
            {
                throw new ElementException("Invalid Element");
            }
        }

        #endregion

        public Bandwidth BandwidthRemaining
        {
            get
            {
                // Computed from the subclass values on each read. For example, a max of 100 and a
                // utilization of 30 in normalized units gives 70.
                return new Bandwidth(this.BandwidthMax.Normalized - this.BandwidthUtilized.Normalized);
            }
        }

        public double BandiwdthUtilizedPercent
        {
            get
            {
                // Utilized over max as a percentage; 30 of 100 gives 30.
                return (BandwidthUtilized.Normalized/BandwidthMax.Normalized)*100d;
            }
        }

        private double BandwidthRemainingPercent
        {
            get
            {
                // Built on BandwidthRemaining, so the same figures of 30 used out of 100 give 70.
                return (BandwidthRemaining.Normalized/BandwidthMax.Normalized)*100d;
            }
        }

        public Guid GUID
        {
            get { return guid; }
        }

        private bool Connected
        {
            get { return connected; }
            set { connected = value; }
        }

        public ProtocolMap Protocols
        {
            get { return colProtocol; }
        }

        public ProtocolMap ProtocolRequested
        {
            get { return colProtocolRequested; }
        }

        /// <summary>
        /// Replacing the map swaps it for every Connection at once. A new map without Physical
        /// therefore turns off the physical check everywhere.
        /// </summary>
        public static ValidationLevelMap ValidationLevel
        {
            get { return validationLevelMap; }
            set
            {
                lock (validationLevelMap)
                {
                    validationLevelMap = value;
                }
            }
        }

        #endregion

        #region Over-ridden

        /// <summary>
        /// Compares runtime type, both endpoints in order, Protocols and Valid. The same endpoints
        /// with the ends swapped, or one connection connected and the other not, compare unequal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            // Check for null values
            if (obj == null)
                return false;

            // Check for the same reference - point to same object
            if (obj == this)
                return true;

            // If the type is different then they can't be equal
            if (obj.GetType() != this.GetType())
                return false;

            // Check if values are the same
            Connection testObject = (Connection) obj;

            if (! testObject.EndPointOne.Equals(EndPointOne))
            {
                return false;
            }

            if (! testObject.EndPointTwo.Equals(EndPointTwo))
            {
                return false;
            }

            if (! testObject.Protocols.Equals(Protocols))
            {
                return false;
            }

            if (! (testObject.Valid == this.Valid))
            {
                return false;
            }
            return true;
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region XML Snapshot

        internal XmlElement StateSnapshot(XmlDocument xmlDoc, DateTime t)
        {
            // The element is named after the runtime type, for example PhysicalConnection for the
            // test subclass.
            XmlElement xmlElement = xmlDoc.CreateElement(this.GetType().Name);
            // When XML logging is off, the caller gets a separate XmlLogging element holding Off
            // instead of the connection element.
            if (Lannoria.Common.Configuration.ConfigManager.Instance().XmlLogging == false)
            {
                XmlElement xmlLogging = xmlDoc.CreateElement(@"XmlLogging");
                xmlLogging.InnerText = @"Off";
                return xmlLogging;
            }
            this.StateSnapshot(xmlElement, t);
            return xmlElement;
        }

        /// <summary>
        /// Writes onto an element the caller owns: first the two endpoint attributes, with suffixes
        /// One and Two, then the absolute and percentage bandwidth attributes.
        /// </summary>
        internal virtual void StateSnapshot(XmlElement xmlElement, DateTime t)
        {
            XmlDocument xmlDoc = xmlElement.OwnerDocument;

            if (Lannoria.Common.Configuration.ConfigManager.Instance().XmlLogging == false)
            {
                XmlElement xmlLogging = xmlDoc.CreateElement(@"XmlLogging");
                xmlLogging.InnerText = @"Off";
                return;
            }

            // Each endpoint adds its own attribute, EndOne or EndTwo, to this same element.
            EndPointOne.StateSnapshot(xmlElement, t, @"One");
            EndPointTwo.StateSnapshot(xmlElement, t, @"Two");

            XmlAttribute varBandwidthMax = xmlDoc.CreateAttribute(@"BandwidthMax");
            XmlAttribute varBandwidthUtilized = xmlDoc.CreateAttribute(@"BandwidthUtilized");
            XmlAttribute varBandwidthRemainingAbsolute = xmlDoc.CreateAttribute(@"BandwidthRemaining");

            xmlElement.Attributes.Append(varBandwidthMax);
            xmlElement.Attributes.Append(varBandwidthUtilized);
            xmlElement.Attributes.Append(varBandwidthRemainingAbsolute);

            // The attributes were appended above and are only filled here. The values still land
            // in the element because the same attribute objects are set.
            varBandwidthMax.Value = BandwidthMax.ToString();
            varBandwidthUtilized.Value = BandwidthUtilized.ToString();
            varBandwidthRemainingAbsolute.Value = BandwidthRemaining.ToString();

            XmlAttribute varBandwidthUtilizedPercent = xmlDoc.CreateAttribute(@"BandwidthUtilizedPercent");
            XmlAttribute varBandwidthRemainingPercent = xmlDoc.CreateAttribute(@"BandwidthRemainingPercent");

            xmlElement.Attributes.Append(varBandwidthUtilizedPercent);
            xmlElement.Attributes.Append(varBandwidthRemainingPercent);

            varBandwidthUtilizedPercent.Value = BandiwdthUtilizedPercent.ToString();
            varBandwidthRemainingPercent.Value = BandwidthRemainingPercent.ToString();
        }

        #endregion

        /// <summary>
        /// Needs both connectors and their nodes to be set, and does not call Validate.
        /// </summary>
        public virtual void PrintSummary()
        {
            Trace.WriteLine(@"Guid : " + GUID.ToString());
            Trace.WriteLine(@"Node One : " + EndPointOne.Connector.Node.Name);
            Trace.WriteLine(@"Node Two : " + EndPointTwo.Connector.Node.Name);
            Trace.WriteLine(@"Bandwidth Utilized : " + BandwidthUtilized.ToString());
            Trace.WriteLine(@"Bandwidth Remaining : " + BandwidthRemaining.ToString());
            Trace.WriteLine(@"Bandwidth Max : " + BandwidthMax.ToString());
        }
    }
}
