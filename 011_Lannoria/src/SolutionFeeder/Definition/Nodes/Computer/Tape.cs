#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Computer
{
    /// <summary>
    /// Provides the info of a tape drive inside a computer collected from solution and configuration
    /// </summary>
    public class Tape : Node
    {
        public Tape()
        {
        }

        #region Private data members
        private string version = string.Empty;
        private ConnectorIDMap connectorIds = new ConnectorIDMap();
        #endregion

        #region Version 2 Changes (Public properties)

        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public ConnectorIDMap ConnectorIds
        {
            get { return this.connectorIds; }
        }

        #endregion
    }
}
