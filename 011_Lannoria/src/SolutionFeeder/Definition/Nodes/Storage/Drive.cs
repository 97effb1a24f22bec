/*
 * Describes a single drive as a Node with a part number, a type string and a map of connector ids.
 * Both strings start empty rather than null. The connector map is created with the object and has
 * only a getter, so callers fill it in place.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides individual drive info collected from solution and configuration
    /// </summary>
    public class Drive : Node
    {
        #region Constructors

        public Drive()
        {
        }

        #endregion

        #region Private data members
        private string partNo = string.Empty;
        private string type = string.Empty;
        private ConnectorIDMap connectorIds = new ConnectorIDMap();
        #endregion

        #region Version 2 Changes (Public properties)

        public string PartNo
        {
            get { return this.partNo; }
            set { this.partNo = value; }
        }

        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        public ConnectorIDMap ConnectorIds
        {
            get { return this.connectorIds; }
        }
        #endregion
    }
}
