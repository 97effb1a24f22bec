/*
 * Moves existing edges off the connected connectors of one node onto open connectors of a
 * replacement, so links carry over without creating new edges. The base is set to match Connected
 * existing connectors to Open new ones with same-gender pairing. OnMatch rewires each edge end
 * point to the new connector and detaches the old connector. OnVerifyLength checks counts before
 * any pairing, and the two pre-match hooks repeat a stricter check for each pass.
 */
namespace Lannoria.Network.Match
{
    using Lannoria.Diagnostics;
    using Lannoria.Network.Exception;
    using Lannoria.Network.Connector;
    using Lannoria.Network.Edge;
    using Lannoria.Network.Connection;

    public class ConnectorSwapper : Matching
    {
        internal ConnectorSwapper() : base(EnumState.Connected, EnumState.Open, true)
        {
        }

        protected override void OnVerifyLength(int existingConnectorCount, int existingConnectedConnectorCount, int existingRemainingConnectors,
            int newConnectorCount, int newConnectedConnectorCount, int newRemainingConnectors, Connector[] connectorExisting, Connector[] connectorNew)
        {
            
            // Here the connected existing count is compared with all new connectors, whatever
            // their state. For example, 3 connected existing against 2 new connectors traces both
            // lists and throws before anything is rewired.
            if (existingConnectedConnectorCount > newConnectorCount)
            {
                Trace.WriteLine(base.GetType().Name + "Not enough Connectors. Number of existing connected connectors is larger than new connectors", TraceLevel.Warning);
                Trace.WriteLine("\t Existing Connectors", TraceLevel.Warning);
                foreach (Connector existingConnector in connectorExisting)
                    Trace.WriteLine("\t" + existingConnector.ToString(), TraceLevel.Warning);
                Trace.WriteLine("\t New Connectors", TraceLevel.Warning);
                foreach (Connector newConnector in connectorNew)
                    Trace.WriteLine("\t" + newConnector.ToString(), TraceLevel.Warning);
                throw new MatchingException("Not enough Connectors. Number of existing connected connectors is larger than new connectors");
            }
        }

        /// <summary>
        /// ctrExisting is in Connected state by the criteria, so it is expected to carry an Edge.
        /// The end point is looked up through ctrExisting before its Edge is cleared, because that
        /// lookup needs the old connector.
        /// </summary>
        protected override void OnMatch(Connector ctrExisting, Connector ctrNew)
        {
            Edge edge = ctrExisting.Edge;
            EndPoint endPoint = edge.EndPoint(ctrExisting);
            endPoint._Connector_ = ctrNew;
            ctrNew.Edge = edge;
            ctrExisting.Edge = null;
        }

        /// <summary>
        /// This check counts only open new connectors. For example, 2 connected existing against 1
        /// open new throws before the exact pass changes any edge.
        /// </summary>
        protected override void OnPreExactMatch(Connector[] subfamilyExisting, Connector[] subfamilyNew)
        {
            ConnectorList connectorsInSFExisting = new ConnectorList();
            connectorsInSFExisting.Add(subfamilyExisting);
            ConnectorList connectorsInSFNew = new ConnectorList();
            connectorsInSFNew.Add(subfamilyNew);
            
            int connectedConnectorCount = connectorsInSFExisting[EnumState.Connected].Length;
            int openConnectorCount = connectorsInSFNew[EnumState.Open].Length;
            if (connectedConnectorCount > openConnectorCount)
            {
                throw new MatchingException("New Product / Node does not have enough connectors to perform action");
            }
        }
        
        /// <summary>
        /// Runs on the existing connectors left over by the exact pass and on the full new list, so
        /// the same count rule is checked again on what remains.
        /// </summary>
        protected override void OnPreApproximateMatch(Connector[] subfamilyExisting, Connector[] subfamilyNew)
        {
            ConnectorList connectorsInSFExisting = new ConnectorList();
            connectorsInSFExisting.Add(subfamilyExisting);
            ConnectorList connectorsInSFNew = new ConnectorList();
            connectorsInSFNew.Add(subfamilyNew);

            int connectedConnectorCount = connectorsInSFExisting[EnumState.Connected].Length;
            int openConnectorCount = connectorsInSFNew[EnumState.Open].Length;
            if (connectedConnectorCount > openConnectorCount)
            {
                throw new MatchingException("New Product / Node does not have enough connectors to perform action");
            }
        }

        
    }
}
