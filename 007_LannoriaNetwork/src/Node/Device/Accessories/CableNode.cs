/*
 * Models a cable as a passthrough node with two SCSI Centronics male ends that link two other
 * nodes. Each end is a CableConnector. A connection is made through HelperConnection on whichever
 * end OpenConnector reports as free, and FirstNode and SecondNode read across each end's edge to
 * the node on the far side. The cable reports no bandwidth of its own: a CableConnector asks the
 * cable for its twin end, follows that end's edge, and copies the bandwidth of the connector it
 * finds there. OppositeConnector is the link each connector uses to find its twin.
 */
using System;
using Lannoria.Product.Definition.Accessories;

namespace Lannoria.Network.Node.Device.Accessories
{
    using Network = Lannoria.Network;
    [Serializable]
    public class CableNode : PassthroughDeviceNode
    {
        #region Constructors
        /// <summary>
        /// Name is read from the base, so the behavior label and both ends are built after
        /// base(name, parent) has run.
        /// </summary>
        public CableNode(string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            Behavior = new Behavior.PassthroughBehavior("Behavior : " + Name, this);
            connectorOne = new CableConnector(this, Network.Connector.EnumPhysicalConnector.SCSI_Centronics, Network.Connector.EnumGender.Male);
            connectorTwo = new CableConnector(this, Network.Connector.EnumPhysicalConnector.SCSI_Centronics, Network.Connector.EnumGender.Male);
            
        }
        /// <summary>
        /// The cable definition is kept as DeviceDefinition, and both ends are the same fixed SCSI
        /// Centronics connectors as in the name-only constructor.
        /// </summary>
        public CableNode(Product.Definition.Accessories.Cable cableDef, string name, CompoundConnectedNode parent)
            : base(name, parent)
        {
            // Goes through the Cable-typed property below, which hands the value to the base;
            // reading it back casts it to Cable.
            DeviceDefinition = cableDef;
            Behavior = new Behavior.PassthroughBehavior("Behavior : " + Name, this);
            connectorOne = new CableConnector(this, Network.Connector.EnumPhysicalConnector.SCSI_Centronics, Network.Connector.EnumGender.Male);
            connectorTwo = new CableConnector(this, Network.Connector.EnumPhysicalConnector.SCSI_Centronics, Network.Connector.EnumGender.Male);
            
        }
        #endregion

        #region PassThroughDeviceNode Override
        /// <summary>
        /// Hides the base property with a Cable-typed one. The getter casts, so a definition of
        /// another type stored through the base property makes this getter throw
        /// InvalidCastException.
        /// </summary>
        public Product.Definition.Accessories.Cable DeviceDefinition
        {
            get
            {
                return (Product.Definition.Accessories.Cable)base.DeviceDefinition;
            }
            set
            {
                base.DeviceDefinition = value;
            }
        }
        #endregion

        #region Methods
        //-------------------------------------------------
        // Connect external connector into this cable
        // Assume it is connecting using the open connectors
        //-------------------------------------------------
        [Obsolete("Use Lannoria.Network.Connection.HelperConnection() instead")]
        public Edge.Edge Connect(Connector.Connector externalConnector)
        {
            // Cannot connect the other end of the cable
            if (BelongToThisNode(externalConnector))
                throw new Exception.ExceptionConnection("The connector passed to be connected to this cable belong to the same cable.... does not make sense. Connecting two ends of the cable will create a useless loop");

            // OpenConnector is read as an argument, so when both ends already have edges it throws
            // ExceptionConnection before Execute runs; with one end in use, the other end is
            // taken. Parent is passed to Execute as its third argument.
            Connection.HelperConnection conn = new Network.Connection.HelperConnection();
            return conn.Execute(OpenConnector, externalConnector, Parent);

        }
        //-------------------------------------------------
        //  Removes all existing connections in this node
        //-------------------------------------------------
        public void DisConnect()
        {
            // Each end is released in its own try block, so a failure on the first end does not
            // stop the second from being released. A null Edge throws NullReferenceException,
            // which is swallowed, so with neither end connected the call has no visible effect.
            try
            {
                ConnectorOne.Edge.DisConnect();
            }
            catch (System.Exception)
            {
                // just swallow it, there is no need...
            }
            try
            {
                ConnectorTwo.Edge.DisConnect();
            }
            catch (System.Exception)
            {
                // just swallow it, there is no need...
            }
        }
        //-------------------------------------------------
        // Used to connect two connectors into this cable
        // This function return an unconnected connector
        // that this cable has
        //-------------------------------------------------
        public CableConnector OpenConnector
        {
            get
            {
                // Ends are checked in a fixed order, and ConnectorOne wins when both are free. A
                // fresh cable therefore fills end one on the first call and end two on the next; a
                // null end or one that has an edge is skipped.
                if (ConnectorOne != null && ConnectorOne.Edge == null)
                    return ConnectorOne;

                if (ConnectorTwo != null && ConnectorTwo.Edge == null)
                    return ConnectorTwo;

                // Reached only when neither end is free, for example after two successful
                // connections.
                throw new Exception.ExceptionConnection("Unable to find open connector in this cable. Cannot connect");
            }
        }
        #endregion

        #region Properties

        #region ConnectorOne
        
        /// <summary>
        /// Both ends are set only in the constructors and have no setter, so each end keeps its
        /// identity for the life of the node and OppositeConnector can compare them by reference.
        /// </summary>
        private CableConnector connectorOne;
        public CableConnector ConnectorOne
        {
            get
            {
                return connectorOne;
            }
        }
        #endregion
        #region ConnectorTwo
        private CableConnector connectorTwo;
        public CableConnector ConnectorTwo
        {
            get
            {
                return connectorTwo;
            }
        }
        #endregion
        
        //-------------------------------------------------
        // Returns the node at connectorOne, if there is any
        //-------------------------------------------------
        public ConnectedNode FirstNode
        {
            get
            {
                // A missing end, or an end without an edge, yields null instead of throwing.
                if (ConnectorOne == null || ConnectorOne.Edge == null)
                    return null;

                // The edge is asked for its far side relative to this end; a null answer also maps
                // to null.
                Connector.Connector tmpconnector = ConnectorOne.Edge.OppositeConnector(ConnectorOne);

                if (tmpconnector == null)
                    return null;

                return tmpconnector.Node;
            }
        }
        //-------------------------------------------------
        // Returns the node at connectorTwo, if there is any
        //-------------------------------------------------
        public ConnectedNode SecondNode
        {
            get
            {
                // Same lookup as FirstNode, applied to end two.
                if (ConnectorTwo == null | ConnectorTwo.Edge == null)
                    return null;

                Connector.Connector tmpconnector = ConnectorTwo.Edge.OppositeConnector(ConnectorTwo);

                if (tmpconnector == null)
                    return null;

                return tmpconnector.Node;
            }
        }
        //-------------------------------------------------
        // This function returns the opposite connector
        // given a connector. Used by connectors
        //-------------------------------------------------
        internal CableConnector OppositeConnector(CableConnector connector)
        {
            // Comparison is by reference against the two fields. Passing one end returns the
            // other, and any other connector throws ExceptionConnection.
            if (connector == connectorOne)
                return connectorTwo;
            if (connector == connectorTwo)
                return connectorOne;

            throw new Exception.ExceptionConnection("The parameter in connector does not belong to this node.");
        }
        #endregion

        #region NetList
        public override Network.Connector.Connector[] Connectors
        {
            get
            {
                // A new two-element array is built on each read, always end one then end two, so
                // callers can change it without touching the cable's fields.
                Network.Connector.Connector[] con = new Network.Connector.Connector[2];
                con[0] = ConnectorOne;
                con[1] = ConnectorTwo;
                return con;
            }
        }

        #endregion


        #region Inner Classes
        // Each cable only have two and only two connectors
        [Serializable]
        public class CableConnector : Connector.Connector
        {

            /// <summary>
            /// The owning cable is passed to the base as this connector's node, and the Node
            /// property below casts it back to CableNode.
            /// </summary>
            public CableConnector(CableNode cableNode, Network.Connector.EnumPhysicalConnector type, Network.Connector.EnumGender gender)
                : base(cableNode, type, gender)
            { }
            
            public override Common.Quantity.Bandwidth BandwidthMax
            {
                get
                {
                    // The lookup runs only while _BandwidthMax_ is null, so once it is filled it
                    // is not recomputed. The path is: this end, then cable.OppositeConnector for
                    // the twin end, then the twin's edge to the connector on the far side of the
                    // cable. That connector's BandwidthMax is copied into a new Bandwidth built
                    // from its normalized value.
                    if (_BandwidthMax_ == null)
                        try
                        {
                            // All cables does not have bandwidth
                            // We want to use the connector from another node to represent for the bandwidth
                            CableConnector HisConn = Node.OppositeConnector(this);
                            Connector.Connector AnotherConnector = HisConn.Edge.OppositeConnector(HisConn);

                            Connector.Connector targetConn = AnotherConnector;

                            // make a new instance and return it
                            _BandwidthMax_ = new Common.Quantity.Bandwidth(targetConn.BandwidthMax.Normalized);
                        }
                        catch (System.Exception)
                        { }
                    // Any failure along the path, such as the twin end having no edge, is
                    // swallowed and leaves _BandwidthMax_ null, so the lookup is tried again on
                    // the next read. In every case the returned value comes from the base getter.
                    return base.BandwidthMax;
                }
            }
            /// <summary>
            /// Hides the base Node with a CableNode view so that OppositeConnector can be called.
            /// The cast holds because the only constructor accepts a CableNode.
            /// </summary>
            internal new CableNode Node
            {
                get
                {
                    return (CableNode)base.Node;
                }
            }
        }
        #endregion
    }
}
