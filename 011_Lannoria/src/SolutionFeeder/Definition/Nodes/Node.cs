#region Using Directives

using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Links;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes
{
    /// <summary>
    /// Provides the info common to every node collected from solution and configuration
    /// </summary>
    public class Node
    {
        #region Constructors

        public Node()
        {
        }

        #endregion

        #region Private data members

        private string name = string.Empty;
        private string model = string.Empty;
        private string nodeID = string.Empty;
        private string state = string.Empty;
        /// <summary>
        /// Read directly by the feeder when it picks the icon of computers, HBAs and tapes.
        /// </summary>
        internal bool preExisting;
        private Connection.EnumConnection connectionType;
        /// <summary>
        /// IDs of the objects this node is connected to; created with the node and filled in place.
        /// </summary>
        private StringCollection destinations = new StringCollection();

        #endregion

        #region Version 2 Changes (Public properties)

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Model
        {
            get { return this.model; }
            set { this.model = value; }
        }

        public string NodeID
        {
            get { return this.nodeID; }
            set { this.nodeID = value; }
        }

        /// <summary>
        /// Icon state of the node in the drawing.
        /// </summary>
        public string State
        {
            get { return this.state; }
            set { this.state = value; }
        }

        public bool PreExisting
        {
            get { return this.preExisting; }
            set { this.preExisting = value; }
        }

        public Connection.EnumConnection ConnectionType
        {
            get { return this.connectionType; }
            set { this.connectionType = value; }
        }

        public StringCollection destObjects
        {
            get { return this.destinations; }
        }

        #endregion
    }
}
