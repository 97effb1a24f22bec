/*
 * Like Autoloader, a tape device variant that adds only a MaxDrives count to the inherited
 * TapeDevice data. The count starts at 0 and is stored without a range check.
 */
namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides Enclosure info collected from solution and configuration
    /// </summary>
    public class Enclosure : TapeDevice
    {

        #region Constructors

        public Enclosure()
            : base()
        {
        }

        #endregion

        #region Version 2 Changes (Public properties)

        public int MaxDrives
        {
            get { return this.maxDrives; }
            set { this.maxDrives = value; }
        }
        #endregion


        #region Private data members

        private int maxDrives;

        #endregion

    }
}
