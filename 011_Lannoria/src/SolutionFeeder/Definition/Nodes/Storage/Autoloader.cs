/*
 * A tape device variant that adds only a MaxDrives count to what it inherits from TapeDevice, such
 * as the part number, bins, drive map and price.
 */
namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides Autoloader info collected from solution and configuration
    /// </summary>
    public class Autoloader : TapeDevice
    {
       
        #region Constructors

        public Autoloader()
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

        /// <summary>
        /// Starts at 0 and is stored without any range check.
        /// </summary>
        private int maxDrives;

        #endregion

    }
}
