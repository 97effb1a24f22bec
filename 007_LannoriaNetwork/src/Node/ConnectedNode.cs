/*
 * Defines an abstract network node that reaches other nodes only through the connectors its
 * subclasses supply. Neighbors, data-path lookup, disconnection and state snapshots all start by
 * reading Connectors and walking each connector's edge. Deleting a node first disconnects its
 * edges. Snapshots write the base node state and then one child element per connector.
 */
using System;
using System.Xml;
using Lannoria.Common.Configuration;
using Lannoria.Diagnostics;
using Lannoria.Network.Collection;
using Lannoria.Network.Connector;
using Lannoria.Network.DataPath;

namespace Lannoria.Network.Node
{
    using Exception = System.Exception;
    [Serializable]
    public abstract class ConnectedNode : Node
    {
        /// <summary>
        /// Every member below reads this array again on each call and loops over it, so overrides
        /// should return an array, even an empty one.
        /// </summary>
        public abstract Connector.Connector[] Connectors
        {
            get;
        }

        protected ConnectedNode(string name, CompoundConnectedNode parent) : base(name, parent)
        {
        }

        public Node[] Neighbors
        {
            get
            {
                // Neighbor nodes are gathered in a NodeMap first and then copied into an array in
                // the map's enumeration order.
                NodeMap nodeMap = new NodeMap();
                Connector.Connector[] connectors = Connectors;
                foreach (Connector.Connector con in connectors)
                {
                    // If resolving one connector throws, the message and stack trace are traced
                    // and that connector is skipped, so the rest are still examined.
                    try
                    {
                        if (con.IsConnected)
                        {
                            // The neighbor is the node that owns the connector at the other end of
                            // this connector's edge.
                            Node node = con.Edge.OppositeConnector(con).Node;
                            nodeMap.Add(node);
                        }
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e.Message);
                        Trace.WriteLine(e.StackTrace);
                    }
                }
                Node[] neighbors = new Node[nodeMap.Count];
                int n = 0;
                foreach (Node node in nodeMap)
                {
                    neighbors[n++] = node;
                }
                // An empty result is still returned as a zero-length array, never null; only a
                // warning is traced.
                if (neighbors.Length == 0)
                    Lannoria.Diagnostics.Trace.WriteLine("No neighbors found " + this.GetType().Name + ": Node[] Neighbors", TraceLevel.Warning);
                return neighbors;
            }
        }

        /// <summary>
        /// Flux can leak out places other than connectors (Compressor intercooler drain, PRV actuator, etc.)
        /// This should be handled by Flux.
        /// This provides a place for expert users to add leak paths
        /// </summary>
        public virtual Connector.Connector[] ExportedConnectors
        {
            get
            {
                // By default there are no extra connectors, returned as a new empty array on each
                // call.
                Connector.Connector[] c = new Connector.Connector[0];
                return c;
            }
        }

        /// <summary>
        /// Return true if pConnector is one of this nodes connectors.
        /// </summary>
        protected bool BelongToThisNode(Connector.Connector pConnector)
        {
            Connector.Connector[] connectorList = Connectors;
            foreach (Connector.Connector con in connectorList)
            {
                // Casting both sides to object makes this a reference comparison, so any
                // overloaded == on Connector is bypassed.
                if ((object) con == (object) pConnector)
                    return true;
            }
            return false;
        }

        public override void Delete()
        {
            // Every connected edge is released before the base deletion runs.
            DisConnect();
            base.Delete();
        }

        /// <summary>
        /// Find all external ElementDataPaths of this node in every orientation.
        /// </summary>
        internal ElementDataPathMap FindAllExternalElements()
        {
            ElementDataPathMap map = new ElementDataPathMap();
            Connector.Connector[] connectorList = Connectors;
            // Results for each EnumOrientation value are merged into one map.
            foreach (EnumOrientation orientation in Enum.GetValues(typeof (EnumOrientation)))
            {
                ElementDataPathMap dataPlaneMap = FindElements(orientation);
                map.Add(dataPlaneMap);
            }
            return map;
        }

        internal ElementDataPathMap FindElements(EnumOrientation orientation)
        {
            ElementDataPathMap map = new ElementDataPathMap();
            Connector.Connector[] connectorList = Connectors;
            foreach (Connector.Connector connector in connectorList)
            {
                // Connectors that are null, unattached, or whose edge has no data-path map are
                // skipped here, because the per-connector overload reads c.Edge.ElementDataPaths
                // without checking.
                if (connector != null && connector.Edge != null && (object) connector.Edge.ElementDataPaths != null)
                {
                    ElementDataPathMap newMap = FindElements(orientation, connector);
                    map.Add(newMap);
                }
            }
            return map;
        }

        internal ElementDataPathMap FindElements(EnumOrientation orientation, Connector.Connector c)
        {
            ElementDataPathMap map = new ElementDataPathMap();
            ElementDataPathMap links = c.Edge.ElementDataPaths;
            foreach (ElementDataPath link in links)
            {
                // Orientation is judged relative to the given connector, so the same link can
                // match differently from the edge's other end.
                if (link.Orientation(c) == orientation)
                {
                    map.Add(link);
                }
            }
            return map;
        }

        public void DisConnect()
        {
            var connectors = Connectors;
            foreach (Connector.Connector con in connectors)
            {
                // Only connectors with a live edge are disconnected; this loop expects every entry
                // in Connectors to be non-null.
                if (con.IsConnected)
                {
                    con.Edge.DisConnect();
                }
            }
        }

        internal override void StateSnapshot(XmlElement xmlElement, DateTime t)
        {
            XmlDocument xmlDoc = xmlElement.OwnerDocument;

            // With XML logging disabled the method returns before the base snapshot, so nothing is
            // written to xmlElement.
            if (ConfigManager.Instance().XmlLogging == false)
            {
                XmlElement xmlLogging = xmlDoc.CreateElement("XmlLogging");
                xmlLogging.InnerText = "Off";
                return;
            }

            base.StateSnapshot(xmlElement, t);

            Connector.Connector[] connectorList = Connectors;
            // Each connector adds its own snapshot element under this node's element, in the order
            // of Connectors.
            foreach (Connector.Connector connector in connectorList)
            {
                XmlElement xmlNode = connector.StateSnapshot(xmlDoc, t);
                xmlElement.AppendChild(xmlNode);
            }
        }
    }
}
