namespace Lannoria.SolutionFeeder.Definition.Links
{
    /// <summary>
    /// One end of a connection: the node and the port it is bound to
    /// </summary>
    public class LinkNode
    {
        public LinkNode()
        {
        }

        #region Private data members
        private string nodeID = string.Empty;
        private string portID = string.Empty;
        #endregion

        #region Version 2 Changes (Public properties)

        public string NodeID
        {
            get { return this.nodeID; }
            set { this.nodeID = value; }
        }

        public string PortID
        {
            get { return this.portID; }
            set { this.portID = value; }
        }

        #endregion
    }
}
