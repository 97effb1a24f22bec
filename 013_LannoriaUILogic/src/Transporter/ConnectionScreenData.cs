/*
 * Builds the data behind a connection screen from Network.Node and Project: the source and
 * destination node lists, the list of existing edges, and the screen title. Each list property
 * clears and refills a shared UIData object on every read, so the screen always sees the current
 * topology. AddNewConnection turns the chosen NodeInfo entries back into nodes by GUID and calls
 * connectDevices, which creates an Edge, connects it and adds it to the top node's Edges.
 * DeleteConnection removes the edges marked selected in the connection list built by the last
 * read. ValidateConnections chooses a single-server check or an all-node check, and both rely on
 * IsConnected scanning the top node's edges.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Lannoria.Network.Node.NetworkTopology;
using Lannoria.Collection;
using Lannoria.UILogic.Screens.Control;
using Lannoria.Network.Collection;
using Lannoria.UILogic.Screens.Control.UIData;
using Lannoria.UILogic.Screens.Control.UIData.ComplexData;
using Lannoria.Network.Node.Device.HostBusAdapter;
using Lannoria.Network.Node;
using Lannoria.Project;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Node.Device.Computer.Part;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Edge;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;



namespace Lannoria.UILogic.Transporter
{
    /// <summary>
    /// Marked Serializable, so its public fields, including the Network reference and the three
    /// UIData lists, are serialized along with the object.
    /// </summary>
    [Serializable]
    public class ConnectionScreenData : Transporter_
    {
        /// <summary>
        /// Every member reads Network.Node, so this must be set before any property or method is
        /// used. datactrListConnection and DeleteConnection cast that node straight to TopologyNode
        /// and throw InvalidCastException if it is some other kind.
        /// </summary>
        public Network.Network Network;
        /// <summary>
        /// The same instance is returned by every read of datactrListInfrastructureInfo. It is
        /// cleared and refilled each time rather than replaced.
        /// </summary>
        public UIData nodeSource = new UIData();
        /// <summary>
        /// Shared in the same way by datactrListDeviceInfo.
        /// </summary>
        public UIData nodeDestination = new UIData();
        /// <summary>
        /// Holds the connection entries whose IsSelected flags DeleteConnection reads, so it must
        /// be filled by datactrListConnection before a delete.
        /// </summary>
        public UIData Connections = new UIData();

        /// <summary>
        /// Set by either connectDevices overload when creating or connecting an edge throws. It
        /// names the runtime types of both nodes.
        /// </summary>
        public string strErrorMessage = string.Empty;
        public ConnectionScreenData()
        { }
        public UIData datactrListInfrastructureInfo
        {
            get
            {
                // Clearing first keeps nodes removed since the last read from staying in the list.
                nodeSource.NodeInfoMap.Clear();
                PopulateInfrastructureNodes(this.nodeSource.NodeInfoMap);
                return nodeSource;
            }
        }

        public UIData datactrListDeviceInfo
        {
            get
            {
                nodeDestination.NodeInfoMap.Clear();
                PopulateDeviceNodes(this.nodeDestination.NodeInfoMap);
                return nodeDestination;
            }
        }
        /// <summary>
        /// Rebuilds ConnectionMap from the top node's edges, keyed by the edge GUID string. Each
        /// entry carries both end nodes, their display names and their port positions.
        /// </summary>
        public UIData datactrListConnection
        {
            get
            {
                Connections.ConnectionMap.Clear();

                TopologyNode nodeTopology = (TopologyNode)this.Network.Node;
                foreach (Edge edge in nodeTopology.Edges)
                {
                    Lannoria.UILogic.Screens.Control.UIData.ComplexData.Connection connection = new Lannoria.UILogic.Screens.Control.UIData.ComplexData.Connection();
                    connection.NodeId = edge.GUID.ToString();
                    connection.SourceNodeID = edge.ConnectorOne.Node.GUID.ToString();
                    // A connector on a node inside a computer, such as a card, gets the
                    // "computer:node" name, which matches the names AddNodeToMap gives those
                    // nodes.
                    if (edge.ConnectorOne.Node.Parent is ComputerNode)
                        connection.SourceNodeName = edge.ConnectorOne.Node.Parent.Name + ":" + edge.ConnectorOne.Node.Name;
                    else
                        connection.SourceNodeName = edge.ConnectorOne.Node.Name;

                    // The port is the zero-based position of the edge's connector in the node's
                    // full Connectors array, matched with Equals. A connector in the third slot
                    // gives 2, while AddNodeToMap labels that same connector "Type : 3".
                    int intLoop = edge.ConnectorOne.Node.Connectors.Length;
                    for (int intIndex = 0; intIndex < intLoop; ++intIndex)
                    {
                        if (edge.ConnectorOne.Node.Connectors[intIndex].Equals(edge.ConnectorOne))
                        {
                            connection.SourceNodePort = intIndex;
                            connection.sourceConnector = edge.ConnectorOne;
                            break;
                        }
                    }
                    connection.DestNodeID = edge.ConnectorTwo.Node.GUID.ToString();
                    if (edge.ConnectorTwo.Node.Parent is ComputerNode)
                        connection.DestNodeName = edge.ConnectorTwo.Node.Parent.Name + ":" + edge.ConnectorTwo.Node.Name;
                    else
                        connection.DestNodeName = edge.ConnectorTwo.Node.Name;
                    intLoop = edge.ConnectorTwo.Node.Connectors.Length;
                    for (int intIndex = 0; intIndex < intLoop; ++intIndex)
                    {
                        if (edge.ConnectorTwo.Node.Connectors[intIndex].Equals(edge.ConnectorTwo))
                        {
                            connection.DestNodePort = intIndex;
                            connection.descConnector = edge.ConnectorTwo;
                            break;
                        }
                    }
                    // If either connector is not found in its node's array, its reference stays
                    // null and the edge is left out of the list.
                    if (connection.sourceConnector != null && connection.descConnector != null)
                        Connections.ConnectionMap.Add(connection.NodeId, connection);

                }

                return Connections;

            }
        }
        public UIData datactrtxtScreenTitle
        {
            get
            {
                ScreenTitle.format = EnumDataFormat.DF_STRING;
                // The title is the project name followed by a fixed suffix.
                ScreenTitle.stringData = Project.Name + ": System: Connection";
                return ScreenTitle;
            }
        }
        private void PopulateNodes(NodeInfoMap map)
        {
            CompoundConnectedNode nodeParent = Network.Node;
            foreach (Node node in nodeParent.SubNodes)
            {
                AddNodeToMap(map, nodeParent, node);
            }
        }

        /// <summary>
        /// Fills the source list. The order of the loops sets the order of insertion: switches,
        /// bridges and routers come before the storage devices.
        /// </summary>
        private void PopulateInfrastructureNodes(NodeInfoMap map)
        {
            // With at most one server and no switch, topology or RAID node, only the tape solution
            // nodes are listed, and the topology categories are skipped.
            if (IsSingleServerTopology() && !IsSANTopology())
            {
                PopulateTapeSolutionNode(map);
                return;
            }
            TopologyNode node = Network.Node as TopologyNode;

            foreach (Node nd in node.Switches)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Bridges)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Routers)
            {
                AddNodeToMap(map, node, nd);
            }
          
            foreach (Node nd in node.TapeDrives)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.RAIDs)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Automations)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.AutoLoaders)
            {
                AddNodeToMap(map, node, nd);
            }
        }
        /// <summary>
        /// Fills the destination list. It holds the same device kinds as the source list plus
        /// servers, so most pairs of listed kinds can be chosen.
        /// </summary>
        private void PopulateDeviceNodes(NodeInfoMap map)
        {
            // In the same single-server, non-SAN case, the destination side offers only the
            // server, together with the cards AddNodeToMap adds for it.
            if (IsSingleServerTopology() && !IsSANTopology())
            {
                PopulateSingleServerNode(map);
                return;
            }
            TopologyNode node = Network.Node as TopologyNode;
            foreach (Node nd in node.TapeDrives)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.RAIDs)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Automations)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.AutoLoaders)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Switches)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Bridges)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Routers)
            {
                AddNodeToMap(map, node, nd);
            }
            foreach (Node nd in node.Servers)
            {
                AddNodeToMap(map, node, nd);
            }
            
        }
        public void PopulateSingleServerNode(NodeInfoMap map)
        {

            CompoundConnectedNode nodeParent = Network.Node;
            // Servers are found through Project.GetNodes under Network.Node rather than through
            // the TopologyNode category lists.
            NodeMap computerNodes = Project.GetNodes(EnumNetworkNodeNames.ServerNode, nodeParent);
            foreach (Node node in computerNodes)
            {
                AddNodeToMap(map, nodeParent, node);
            }
        }
        public void PopulateTapeSolutionNode(NodeInfoMap map)
        {

            CompoundConnectedNode nodeParent = Network.Node;
            // Tape drives are added first and then RAIDs, which sets their order in the list.
            NodeMap computerNodes = Project.GetNodes(EnumNetworkNodeNames.TapeDriveNode, nodeParent);
            foreach (Node node in computerNodes)
            {
                AddNodeToMap(map, nodeParent, node);
            }
            NodeMap raidNodes = Project.GetNodes(EnumNetworkNodeNames.RAIDNode, nodeParent);
            foreach (Node node in raidNodes)
            {
                AddNodeToMap(map, nodeParent, node);
            }
            
        }
       /// <summary>
       /// Adds one NodeInfo per connected node, keyed by its GUID string. It lists only open
       /// connectors, as display labels in Connectors and as objects in connectorList at the same
       /// index. A server also gets one entry for each connected subnode that is not a processor,
       /// memory, motherboard or hard disk.
       /// </summary>
       internal void AddNodeToMap( NodeInfoMap map,
            CompoundConnectedNode nodeParent, Node node)
        {
            ConnectedNode nodeChild = null;
            // A node that is not a ConnectedNode gets no entry at all, and neither do any of its
            // subnodes.
            if (node is ConnectedNode)
                nodeChild = node as ConnectedNode;
            else
                return;

            NodeInfo i = new NodeInfo();
            i.NodeId = node.GUID.ToString();
            i.ParentNodeId = nodeParent.GUID.ToString();
            i.nodeName = node.Name;

            // The label number counts every connector, including closed ones, starting at 1. With
            // connectors [open, closed, open] of type T, the labels are "T : 1" and "T : 3", and
            // connectorList holds two items.
            int intValue = 0;
            foreach (Connector c in nodeChild.Connectors)
            {
                intValue++;
                if (c.IsOpen)
                {
                    string strConnector = c.Type.ToString() + " : " + intValue.ToString();
                    i.Connectors.Add(strConnector);
                    i.connectorList.Add(c);
                }
            }
            // Ports is the number of open connectors, not the total number of connectors.
            i.Ports = i.connectorList.Count;
            map.Add(i.NodeId, i);
            Trace.WriteLine(" Node name " + i.nodeName + " " + i.NodeId);
            if (node is ServerNode)
            {
                ComputerNode server = node as ComputerNode;
                foreach (Node nd in server.SubNodes)
                {
                    // Internal computer parts are skipped, so only parts like cards appear as
                    // separate endpoints.
                    if ((nd is ProcessorNode || nd is MemoryNode
                       || nd is Motherboard || nd is HardDiskNode) == true)
                    {
                        continue;
                    }
                    if (nd is ConnectedNode)
                    {
                        nodeChild = nd as ConnectedNode;
                        i = new NodeInfo();
                        i.NodeId = nd.GUID.ToString();
                        // ParentNodeId is the topology parent's GUID, not the server's, so card
                        // entries sit beside the server at the same level.
                        i.ParentNodeId = nodeParent.GUID.ToString();
                        // The "server:card" name matches the SourceNodeName and DestNodeName built
                        // in datactrListConnection.
                        i.nodeName = server.Name + ":" + nd.Name;

                        // A storage controller card lists its PeripheralConnectors instead of its
                        // Connectors.
                        if (nodeChild is StorageControllerCard)
                        {
                            StorageControllerCard card = nodeChild as StorageControllerCard;
                            intValue = 0;
                            foreach (Connector c in card.PeripheralConnectors)
                            {
                                intValue++;
                                if (c.IsOpen)
                                {
                                    string strConnector = c.Type.ToString() + " : " + intValue.ToString();
                                    i.Connectors.Add(strConnector);
                                    i.connectorList.Add(c);
                                }
                            }
                            i.Ports = i.connectorList.Count;
                        }
                        else
                        {
                            intValue = 0;
                            foreach (Connector c in nodeChild.Connectors)
                            {
                                intValue++;
                                if (c.IsOpen)
                                {
                                    string strConnector = c.Type.ToString() + " : " + intValue.ToString();
                                    i.Connectors.Add(strConnector);
                                    i.connectorList.Add(c);
                                }
                            }
                            i.Ports = i.connectorList.Count;
                        }
                   
                        map.Add(i.NodeId, i);
                        Trace.WriteLine(" Node name " + i.nodeName + " " + i.NodeId);

                    }
                    
                }
            }
        }
        /// <summary>
        /// Ports are 1-based: port 1 selects Connectors[0]. A port of 0 or one past the end throws
        /// before the try block is reached, so strErrorMessage is not set in that case.
        /// </summary>
        internal bool connectDevices(ConnectedNode Source, ConnectedNode Dest,
                                    int portSource, int portDest)
        {
            CompoundConnectedNode topNode = this.Network.Node;

            Connector sourceConnector = Source.Connectors[portSource - 1];
            Connector destConnector = Dest.Connectors[portDest - 1];
            Edge edge = null;
            // An edge is only created when both array slots hold a connector.
            if (sourceConnector != null && destConnector != null)
                edge = new Edge(sourceConnector, destConnector, topNode);
            try
            {
                if (edge != null)
                {
                    edge.Connect();
                    // The GUID check keeps the edge list free of duplicates. If the edge is
                    // already present, or no edge was created, the method still ends at the final
                    // return true. False comes only from the catch block.
                    if (topNode.Edges.Contains(edge.GUID) == false)
                    {
                        topNode.Edges.Add(edge);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception from Edge.Connect or from adding the edge is caught here and
                // turned into a false return.
                Trace.WriteLine(e.Message);
                strErrorMessage = "Failed to establish a connection between " + Source.GetType().ToString() + " " + Dest.GetType().ToString();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Follows the same steps as the port-number overload but takes the connectors directly.
        /// AddNewConnection uses this overload with objects taken from NodeInfo.connectorList.
        /// </summary>
        internal bool connectDevices(ConnectedNode Source, ConnectedNode Dest,
                                    Connector connectorSource, Connector connectorDest)
        {
            CompoundConnectedNode topNode = this.Network.Node;

            Edge edge = null;
            if (connectorSource != null && connectorDest != null)
                edge = new Edge(connectorSource, connectorDest, topNode);
            try
            {
                if (edge != null)
                {
                    edge.Connect();
                    if (topNode.Edges.Contains(edge.GUID) == false)
                    {
                        topNode.Edges.Add(edge);
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                strErrorMessage = "Failed to establish a connection between " + Source.GetType().ToString() + " " + Dest.GetType().ToString();
                return false;
            }
            return true;
        }
        /// <summary>
        /// This function will return true if connection is established between 
        /// source and destination
        /// source - Source node information.
        /// destination - destination node information.
        /// </summary>
        public bool AddNewConnection(NodeInfo source, NodeInfo destination)
        {
            bool result = false;
            Trace.WriteLine(" Get node by guid : " + source.NodeId);
            // Both nodes are looked up by GUID under Network.Node and cast directly, so a node
            // that is not a ConnectedNode throws InvalidCastException.
            ConnectedNode sourceNode = (ConnectedNode)Project.GetNodeByGUID(Network.Node, source.NodeId);
            ConnectedNode destNode = (ConnectedNode)Project.GetNodeByGUID(Network.Node, destination.NodeId);
            //both port selected in the port list
            if (-1 != source.selectedPort && -1 != destination.selectedPort)
            {
                //if any exception came while etablishing connection then return false.
                if (connectDevices(sourceNode, destNode, source.connectorList[source.selectedPort],
                                        destination.connectorList[destination.selectedPort]) == true)
                {
                    // selectedPort indexes connectorList, which holds open connectors only. It is
                    // not the number shown in the label.
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                //Check for all possible connection port for both entity and select the possible connection
                for (int sourceIndex = 0; sourceIndex < source.connectorList.Count; ++sourceIndex)
                {
                    // This branch runs when at least one side has no selected port, and the
                    // selected side stays fixed. For example, with source.selectedPort 1 and
                    // destination -1, it tries (src[1], dest[0]), then (src[1], dest[1]), and so
                    // on. If either list is empty, nothing is tried and the result stays false.
                    for (int destIndex = 0; destIndex < destination.connectorList.Count; ++destIndex)
                    {
                        int indexSource = -1 != source.selectedPort ? source.selectedPort : sourceIndex;
                        int indexDest = -1 != destination.selectedPort ? destination.selectedPort : destIndex;
                        Connector srcConnector = source.connectorList[indexSource];
                        Connector destConnector = destination.connectorList[indexDest];

                        // A storage controller card lists its open PeripheralConnectors in
                        // connectorList, so its ports are read from that list like any other.
                        if (connectDevices(sourceNode, destNode, srcConnector, destConnector))
                        {
                            // connectDevices returns false only when it throws, so the first pair
                            // that connects without throwing ends the search.
                            result = true;
                            break;
                        }
                    }
                    // Leaves the outer loop too, so at most one edge is created per call.
                    if (result == true)
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// This function will check whether the connections are valid or not
        ///  and return values as true or false.
        /// </summary>
        public bool ValidateConnections()
        {
            // Without an external disk array or a network component, only the single-server check
            // applies.
            if (Project.System.ExternalDiskArray == false && Project.System.NetworkComponent == false)
            {
                return this.ValidateSingleServerConnection();
            }
            return this.ValidateAllConnection();
        }
        /// <summary>
        /// Result is true when every RAID, tape drive and computer node
        /// has a connection, and False when one has none or there are none.
        /// </summary>
        internal bool ValidateAllConnection()
        {
            bool result = false;
            CompoundConnectedNode parentNode = this.Network.Node;
            foreach (Node node in parentNode.SubNodes)
            {
                bool nodeSelected = false;
                ConnectedNode nodeconnect = null;
                // Only RAID, tape drive and computer nodes are checked. Switches, bridges and
                // other nodes do not affect the result.
                if (node is RAIDNode || node is TapeDriveNode || node is ComputerNode)
                {
                    nodeSelected = true;
                    try
                    {
                        nodeconnect = (ConnectedNode)node;
                    }
                    catch (Exception)
                    {
                        // A node that cannot be cast to ConnectedNode is skipped and is not
                        // counted as unconnected.
                        continue;
                    }
                }
                if (nodeSelected == true)
                {
                    // Every node checked overwrites result, and the first unconnected node returns
                    // false at once.
                    result = IsConnected(nodeconnect);
                    if (result == false)
                        return false;
                }

            }
            return result;
        }
        /// <summary>
        /// Returns true exactly when at least one server node exists under Network.Node.
        /// </summary>
        internal bool ValidateNetworkData()
        {
            CompoundConnectedNode Node = Network.Node;
            NodeMap computerNodes = Project.GetNodes(EnumNetworkNodeNames.ServerNode, Node);
            if (computerNodes.Count == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        internal bool ValidateSingleServerConnection()
        {
            CompoundConnectedNode parentNode = Network.Node;
            NodeMap computerNodes = Project.GetNodes(EnumNetworkNodeNames.ServerNode, parentNode);
            // Only the first server that casts to ConnectedNode decides the result. If there is no
            // such server, the method returns false.
            foreach (Node computer in computerNodes)
            {
                ConnectedNode connectedNode = null;
                try
                {
                    connectedNode = (ConnectedNode)computer;
                }
                catch (Exception)
                {
                    continue;
                }
                return IsConnected(connectedNode);
            }
            return false;
        }
        /// <summary>
        /// Returns true if any of the node's own Connectors appears at either end of any edge in
        /// the top node's Edges. The connectors of its subnodes, such as cards, are not compared.
        /// The cost grows with the number of connectors times the number of edges.
        /// </summary>
        internal bool IsConnected(ConnectedNode nodeconnected)
        {
            foreach (Connector con in nodeconnected.Connectors)
            {
                CompoundConnectedNode Node = this.Network.Node;
              
                foreach (Edge _edge in Node.Edges)
                {
                    if (_edge.ConnectorOne.Equals(con) ||
                        _edge.ConnectorTwo.Equals(con))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Delete Selected connection.
        /// </summary>
        public void DeleteConnection()
        {
            // Works on the ConnectionMap entries from the last read of datactrListConnection and
            // does not rebuild them. Each entry's NodeId holds the edge GUID used to find the
            // edge.
            TopologyNode topNode = (TopologyNode)this.Network.Node;
            foreach (Lannoria.UILogic.Screens.Control.UIData.ComplexData.Connection connection in Connections.ConnectionMap)
            {
                if (connection.IsSelected == true)
                {
                    Lannoria.Network.Connection.Connection edge = topNode.Edges[new Guid(connection.NodeId)];
                    if (edge != null)
                    {
                        // The edge is disconnected before it is removed from Edges, so its
                        // connectors are released as well as dropped from the list.
                        edge.DisConnect();
                        topNode.Edges.Remove(new Guid(connection.NodeId));
                    }
                }
            }
        }
        /// <summary>
        /// Any switch, topology or RAID node under Network.Node is enough to count as SAN. The
        /// checks stop at the first kind found.
        /// </summary>
        internal bool IsSANTopology()
        {
            NodeMap clusters = Project.GetNodes(EnumNetworkNodeNames.SwitchNode, this.Network.Node);
            if (clusters.Count > 0)
                return true;
            
            clusters = Project.GetNodes(EnumNetworkNodeNames.TopologyNode, this.Network.Node);
            if (clusters.Count > 0)
                return true;

             clusters = Project.GetNodes(EnumNetworkNodeNames.RAIDNode, this.Network.Node);
            if (clusters.Count > 0)
                return true;
       
            return false;
        }
        internal bool IsSingleServerTopology()
        {
            CompoundConnectedNode Node = Network.Node;
            NodeMap Server = Project.GetNodes(EnumNetworkNodeNames.ServerNode, Node);
            // Zero servers also counts as single-server, so an empty project takes the
            // single-server paths.
            if(Server.Count <= 1)
                return true;

            return false;
        }

    }
}
