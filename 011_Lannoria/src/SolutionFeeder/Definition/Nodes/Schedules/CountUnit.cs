namespace Lannoria.SolutionFeeder.Definition.Nodes.Schedules
{
    /// <summary>
    /// CountUnit class saver count and unit
    /// </summary>
    public class CountUnit
    {
        #region Constructors
        public CountUnit()
        {
        }
        #endregion

        #region Private Data members
        /// <summary>
        /// Zero until set; read it only together with Type, which carries the unit.
        /// </summary>
        private int count;
        /// <summary>
        /// Empty until set, so a zero Count with no unit can mean "not given".
        /// </summary>
        private string type = string.Empty;

        #endregion

        #region Public Properties
        /// <summary>
        /// Unit e.g., seconds, minutes, hours
        /// </summary>
        public string Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        /// <summary>
        /// Time counter
        /// </summary>
        public int Count
        {
            get { return this.count; }
            set { this.count = value; }
        }

        #endregion

    }
}
