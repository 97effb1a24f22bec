/*
 * Builds edges between connectors or nodes of a compound node, either automatically or for a
 * chosen pair. The automatic overloads each create a fresh AutomaticConnectionMaker with the
 * Partial policy and the given parent, run it and return the edges it made. The explicit pair
 * methods check their arguments, create one Edge and connect it either normally or forcibly. The
 * computer–storage path first tries a partial connection. When connectors are left unmatched, it
 * adds controller cards to the computer of the storage's first connector type and reconnects with
 * the Full policy.
 */
#region Header

using System;

using Lannoria.Common.Quantity;
using Lannoria.Network.Connector.Family;
using Lannoria.Network.Exception;
using Lannoria.Network.Node;
using Lannoria.Network.Node.Device.Computer;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Network.Edge;
using Lannoria.Diagnostics;
using Lannoria.Network.Match;

#endregion

namespace Lannoria.Network.Connection
{
    /// <summary>
    /// Summary description for Helper.
    /// </summary>
    public class HelperConnection
    {
        #region Auto-connection Block

        /// <summary>
        /// Every public automatic overload uses Partial; only the private overload with a policy
        /// argument lets the caller choose.
        /// </summary>
        public Edge.Edge[] Execute(
            ConnectedNode receivingNode, Connector.Connector connectorNew,
            CompoundConnectedNode parent)
        {
            AutomaticConnectionMaker maker = new AutomaticConnectionMaker(EnumConnectPolicy.Partial, parent);
            maker.Execute(receivingNode, connectorNew);
            // Each call builds a new maker, so edges from earlier calls never appear in the
            // result.
            return maker.Edges.ToArray();
        }

        public Edge.Edge[] Execute(
            Connector.Connector[] connectorExisting, Connector.Connector[] connectorNew,
            CompoundConnectedNode parent)
        {
            AutomaticConnectionMaker maker = new AutomaticConnectionMaker(EnumConnectPolicy.Partial, parent);
            maker.Execute(connectorExisting, connectorNew);
            return maker.Edges.ToArray();
        }

        public Edge.Edge[] Execute(
            ConnectedNode receivingNode, Connector.Connector[] connectorNew,
            CompoundConnectedNode parent)
        {
            AutomaticConnectionMaker maker = new AutomaticConnectionMaker(EnumConnectPolicy.Partial, parent);
            maker.Execute(receivingNode, connectorNew);
            return maker.Edges.ToArray();
        }

        public Edge.Edge[] Execute(
            ConnectedNode receivingNode, ConnectedNode newNode,
            CompoundConnectedNode parent)
        {
            AutomaticConnectionMaker maker = new AutomaticConnectionMaker(EnumConnectPolicy.Partial, parent);
            maker.Execute(receivingNode, newNode);
            return maker.Edges.ToArray();
        }

        public Edge.Edge[] Execute(
            ConnectedNode receivingNode, ConnectedNode newNode,
            CompoundConnectedNode parent, EnumConnectorFamily family)
        {
            AutomaticConnectionMaker maker = new AutomaticConnectionMaker(EnumConnectPolicy.Partial, parent);
            maker.Execute(receivingNode, newNode, family);
            return maker.Edges.ToArray();
        }

        public Edge.Edge[] Execute(
            ConnectedNode receivingNode, ConnectedNode newNode,
            CompoundConnectedNode parent, EnumConnectorSubFamily subfamily)
        {
            AutomaticConnectionMaker maker = new AutomaticConnectionMaker(EnumConnectPolicy.Partial, parent);
            maker.Execute(receivingNode, newNode, subfamily);
            return maker.Edges.ToArray();
        }

        #endregion

        #region Explicit Connection

        /// <summary>
        /// Null connectors and a null parent throw ExceptionConnection before any edge exists. Two
        /// connectors on the same node only log a warning and are still connected.
        /// </summary>
        public Edge.Edge Execute(Connector.Connector connector1, Connector.Connector connector2, CompoundConnectedNode parent)
        {
            if (connector1 == null || connector2 == null)
            {
                throw new ExceptionConnection(@"At least one of the two connectors is null. Cannot Connect");
            }

            if (parent == null)
            {
                throw new ExceptionConnection(@"Parent (CompoundConnectedNode) is null. Cannot Connect");
            }

            if (connector1.Node == connector2.Node)
            {
                Trace.WriteLine(@"Attempting to connect connectors of same node", TraceLevel.Warning);
            }

            Edge.Edge varEdge = new Edge.Edge(connector1, connector2, parent);
            // Errors from the edge's own Connect propagate to the caller, and the edge is then not
            // returned.
            varEdge.Connect();
            return varEdge;
        }

        /// <summary>
        /// Runs the same checks as the explicit Execute, but joins the edge with Connect(true), the
        /// forced variant.
        /// </summary>
        public Edge.Edge Force(Connector.Connector connector1, Connector.Connector connector2, CompoundConnectedNode parent)
        {
            if (connector1 == null || connector2 == null)
            {
                throw new ExceptionConnection(@"At least one of the two connectors is null. Cannot Connect");
            }

            if (parent == null)
            {
                throw new ExceptionConnection(@"Parent (CompoundConnectedNode) is null. Cannot Connect");
            }

            if (connector1.Node == connector2.Node)
            {
                Trace.WriteLine(@"Attempting to connect connectors of same node", TraceLevel.Warning);
            }

            Edge.Edge varEdge = new Edge.Edge(connector1, connector2, parent);
            varEdge.Connect(true);
            return varEdge;
        }

        #endregion

        #region computer - storage helper methods

        public Edge.Edge[] Execute(ComputerNode computer, AutomationNode automation, CompoundConnectedNode parent)
        {
            // Both wrappers route to the private computer–storage method through a StorageNode
            // cast.
            return Execute(computer, (StorageNode)automation, parent);
        }

        public Edge.Edge[] Execute(ComputerNode computer, TapeDriveNode tapedrive, CompoundConnectedNode parent)
        {
            return Execute(computer, (StorageNode)tapedrive, parent);
        }

        /// <summary>
        /// Simply connects an arbitrary storage node to a computer node,
        /// All parameters are required.
        /// This is used by the 2 above.
        /// </summary>
        /// <param name="computer"></param>
        /// <param name="storage"></param>
        /// <param name="parent"></param>
        /// <returns></returns>
        private Edge.Edge[] Execute(ComputerNode computer, StorageNode storage, CompoundConnectedNode parent)
        {
            // A storage node that is not also a ConnectedNode throws at once.
            if (!(storage is ConnectedNode))
            {
                throw new System.Exception("Storage Node should also be a Connected Node. Cannot proceed");
            }

            ConnectedNode storageCN = (ConnectedNode)storage;

            Edge.Edge[] edges = new Edge.Edge[0];

            try
            {
                // Disconnecting first lets the partial attempt start from an unconnected storage
                // node.
                storageCN.DisConnect();
                edges = this.Execute(computer, storageCN, parent, EnumConnectPolicy.Partial);
                // Success means one edge per storage connector; four connectors and four edges
                // return at once.
                if (edges.Length == storageCN.Connectors.Length)
                {
                    return edges;
                }
            }
            catch (System.Exception ex)
            {
                // A failure in the partial attempt is only logged at Verbose. Edges then stays
                // empty, so every storage connector counts as unmatched below.
                Trace.WriteLine(ex.Message, TraceLevel.Verbose);
                Trace.WriteLine(ex.StackTrace, TraceLevel.Verbose);
            }

            // Example: four storage connectors and one partial edge give three new cards. Each
            // card is built with the type of the storage's first connector and added to the
            // computer.
            int difference = (storageCN.Connectors.Length - edges.Length);
            Connector.EnumPhysicalConnector hba_type = storageCN.Connectors[0].Type;

            for (int i = 0; i < difference; i++)
            {
                Node.Device.HostBusAdapter.StorageControllerCard target = new Node.Device.HostBusAdapter.StorageControllerCard(@"HBA[placeholder]", hba_type, parent);

                computer.StorageControllerCards.Add(target);
            }

            // Disconnected again so the final attempt does not build on the partial edges.
            storageCN.DisConnect();

            // The final call swaps the roles, passing storage as the receiving node and the
            // computer as the new one, and uses the Full policy. Its edges are returned as they
            // are.
            return this.Execute(storageCN, computer, parent, EnumConnectPolicy.Full);
        }

        Edge.Edge[] Execute(ConnectedNode receivingNode, ConnectedNode newNode, CompoundConnectedNode parent, EnumConnectPolicy policy)
        {
            // Shared body of the automatic path, with the policy chosen by the caller.
            AutomaticConnectionMaker maker = new AutomaticConnectionMaker(policy, parent);
            maker.Execute(receivingNode, newNode);
            return maker.Edges.ToArray();

        }

        #endregion
    }

}
