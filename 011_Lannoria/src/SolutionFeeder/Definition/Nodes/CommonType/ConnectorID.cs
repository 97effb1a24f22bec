/*
 * Holds a connector's ID and port as two strings; HBA, Tape, ComputerType and NetworkDevice each
 * keep these in a ConnectorIDMap.
 */
namespace Lannoria.SolutionFeeder.Definition.Nodes.CommonType
{
    /// <summary>
    /// Identifies one connector of a node and its port
    /// </summary>
    public class ConnectorID
    {
        public ConnectorID()
        {
        }

        #region Private data members
        /// <summary>
        /// Both fields start as empty strings rather than null, but the setters store whatever they
        /// are given, null included.
        /// </summary>
        private string id = string.Empty;
        private string port = string.Empty;
        #endregion

        #region Version 2 Changes (Public properties)

        public string ID
        {
            get { return this.id; }
            set { this.id = value; }
        }

        public string Port
        {
            get { return this.port; }
            set { this.port = value; }
        }

        #endregion
    }
}
