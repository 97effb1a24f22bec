/*
 * Connects each matched pair of open receiving and new connectors with a fresh Edge owned by the
 * parent compound node, and keeps every created edge in Edges. The Matching base picks the pairs
 * and calls OnVerifyLength and then OnMatch. Both state criteria are Open, and the false argument
 * pairs opposite genders when gender validation is on. The policy decides whether a shortfall of
 * receiving connectors is accepted. Callers read Edges after Execute to get the links that were
 * made.
 */
namespace Lannoria.Network.Match
{
    using Lannoria.Diagnostics;
    using Lannoria.Network.Connector;
    using Lannoria.Network.Edge;
    using Lannoria.Network.Exception;
    using Lannoria.Network.Node;

    internal class AutomaticConnectionMaker : Matching
    {
        /// <summary>
        /// Nothing in this class clears this list, so a reused instance keeps the edges from
        /// earlier runs unless Edges is reassigned.
        /// </summary>
        private Collection.EdgeArray edges = new Lannoria.Network.Collection.EdgeArray();
        CompoundConnectedNode parent;
        EnumConnectPolicy policy = EnumConnectPolicy.Partial;

        /// <summary>
        /// Open/Open limits matching to unconnected connectors on both sides, and false sets
        /// CriteriaGenderSame off, so female pairs with male.
        /// </summary>
        internal AutomaticConnectionMaker(EnumConnectPolicy policy, CompoundConnectedNode parent)
            : base(EnumState.Open, EnumState.Open, false)
        {
            this.Parent = parent;
            this.Policy = policy;
        }

        

        protected override void OnVerifyLength(
            int receivingConnectorCount, 
            int receivingConnectedConnectorCount, int receivingRemainingConnectorCount, 
            int newConnectorCount, 
            int newConnectedConnectorCount, int newRemainingConnectorCount, 
            Connector[] connectorExisting, Connector[] connectorNew)
        {
            // Partial accepts any count; Full requires at least as many remaining receiving
            // connectors as remaining new ones. Example: 2 receiving against 3 new throws.
            if (this.Policy == EnumConnectPolicy.Partial) return;
            else if (this.Policy == EnumConnectPolicy.Full && receivingRemainingConnectorCount >= newRemainingConnectorCount) return;
            else throw new MatchingException("Not enough connectors on receiving end. Number of receiving open connectors is less than new connectors");
        }

        protected override void OnMatch(Connector ctrReceiving, Connector ctrNew)
        {
            Edge edge = new Edge(ctrReceiving, ctrNew, this.Parent);
            // The edge is connected before it is recorded, so an edge whose Connect throws never
            // reaches Edges.
            edge.Connect();
            this.Edges.Add(edge);
        }

        internal CompoundConnectedNode Parent
        {
            get
            {
                return parent;
            }
            set
            {
                this.parent = value;
            }
        }

        public Collection.EdgeArray Edges
        {
            get
            {
                return edges;
            }
            set
            {
                this.edges = value;
            }
        }

        public EnumConnectPolicy Policy
        {
            get
            {
                return policy;
            }
            set
            {
                this.policy = value;
            }
        }
    }
}
