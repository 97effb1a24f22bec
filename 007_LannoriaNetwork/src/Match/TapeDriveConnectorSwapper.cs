/*
 * Replaces a tape drive placeholder with a real tape device node. It finds the node on the far
 * side of the placeholder's external connector, disconnects the placeholder, and lets
 * HelperConnection build edges between that node's connectors and the new device's connectors
 * under the parent. It throws if either node is of an unsupported type or if no edge is created,
 * and otherwise returns the new edges.
 */
namespace Lannoria.Network.Match
{
    using System;
    using Lannoria.Network.Node.Device;
    using Lannoria.Network.Node.Device.Storage;
    using Lannoria.Network.Node;
    using Lannoria.Network.Edge;
    using Lannoria.Network.Connection;
    using Lannoria.Network.Connector;

    public class TapeDriveConnectorSwapper
    {
        
        public Edge[] Execute(ConnectedNode placeholderNode, ConnectedNode newNode, CompoundConnectedNode parent)
        {
            if (!(placeholderNode is NearlineStoragePlaceholder))
            {
                throw new Exception("Not designed to operate on nodes other than tape drive placeholder");
            }
            if (!(newNode is TapeDriveNode || newNode is AutomationNode || newNode is AutoLoaderNode || newNode is SubSystemNode))
            {
                throw new Exception("Not designed to operate on nodes other than tape drive");
            }

            NearlineStoragePlaceholder tapeDrivePlaceholder = placeholderNode as NearlineStoragePlaceholder;
            ConnectedNode tapeDriveNew = newNode;
            // The far-side node is found through the placeholder's current edge, so this must
            // happen before DisConnect. The external connector must have an edge at this point.
            Connector tapeDrivePlaceholderExternalConnectorOpposite = tapeDrivePlaceholder.ExternalConnector.Edge._OppositeConnector_(tapeDrivePlaceholder.ExternalConnector);
            ConnectedNode nodeOpposite = tapeDrivePlaceholderExternalConnectorOpposite.Node;
            placeholderNode.DisConnect();
            
            HelperConnection connector = new HelperConnection();
            Edge[] newEdges = connector.Execute(
                    nodeOpposite.Connectors,
                    tapeDriveNew.Connectors,
                    parent
                );
            // When this throws, the placeholder has already been disconnected, and its earlier
            // link is not rebuilt here.
            if (newEdges.Length <= 0)
            {
                throw new Lannoria.Network.Exception.ExceptionConnector("Unable to swap " + placeholderNode.Name + " to " + newNode.Name);
            }
            return newEdges;
        }
    }
}
