#region Using Directives

using Lannoria.SolutionFeeder.Collection;
using Lannoria.SolutionFeeder.Definition.Nodes;


#endregion

namespace Lannoria.SolutionFeeder.Definition
{
	/// <summary>
	/// Class contains all Nodes, Nodes connections and Schedules info for a solution.
	/// It contains the structure needed to store the data bases configurations and schedule configurations.
	/// This structure can be serialized/deserialize to/from XML to move it between servers and the Lannoria GUI.  
	/// </summary>
	public class Solution
    {
        #region Enumareted types (Version 2 Changes)
	    /// <summary>
	    /// Names must match the strings handled by EnumLannoriaTypeString, because that setter
	    /// compares against them.
	    /// </summary>
	    public enum EnumLannoriaType { BCS, ISS, NSD, NSS } ;

        #endregion Enumareted types
        #region Constructors
		/// <summary>
		/// Constructor for Solution object
		/// </summary>
		public Solution()
		{
		}
		#endregion

        #region Private Data members

        private string schemaVersion = string.Empty;
        private string lannoriaVersion = string.Empty;
        /// <summary>
        /// Defaults to BCS, the first enum member, until set.
        /// </summary>
        private EnumLannoriaType lannoriaType;

        /// <summary>
        /// Info, nodes, connections and schedules are all created here and exposed read-only, so a
        /// new Solution is never missing a section.
        /// </summary>
        private SolutionInfo info = new SolutionInfo();
		private NodesInfo nodes = new NodesInfo();
        private ConnectionCollection connections = new ConnectionCollection();
		private ScheduleTypeCollection schedules = new ScheduleTypeCollection();
        #endregion

        #region Version 2 Changes (Public properties)

        /// <summary>
        /// Solution Configuration Schema Version
        /// </summary>
        public string SchemaVersion
        {
            get { return this.schemaVersion; }
            set { this.schemaVersion = value; }
        }

        public EnumLannoriaType LannoriaType
        {
            get { return this.lannoriaType; }
            set { this.lannoriaType = value; }
        }
        /// <summary>
        /// EnumLannoriaType type string 
        /// </summary>
        public string EnumLannoriaTypeString
        {
            get { return this.lannoriaType.ToString(); }
            // Unknown, null or empty text matches none of the branches, so the previous LannoriaType
            // stays unchanged instead of throwing.
            set
            {
                if (EnumLannoriaType.BCS.ToString() == value)
                    this.lannoriaType = EnumLannoriaType.BCS;
                else if (EnumLannoriaType.ISS.ToString() == value)
                    this.lannoriaType = EnumLannoriaType.ISS;
                else if (EnumLannoriaType.NSD.ToString() == value)
                    this.lannoriaType = EnumLannoriaType.NSD;
                else if (EnumLannoriaType.NSS.ToString() == value)
                    lannoriaType = EnumLannoriaType.NSS;
            }
        }

        /// <summary>
        /// Lannoria Version
        /// </summary>
        public string LannoriaVersion
        {
            get { return this.lannoriaVersion; }
            set { this.lannoriaVersion = value; }
        }

        public SolutionInfo Info
        {
            get { return this.info; }
        }
        
        public NodesInfo Nodes
        {
            get { return this.nodes; }
        }

        public ConnectionCollection Connections
        {
            get { return this.connections; }
        }

        public ScheduleTypeCollection Schedules
        {
            get { return this.schedules; }
        }

        #endregion
    }
}
