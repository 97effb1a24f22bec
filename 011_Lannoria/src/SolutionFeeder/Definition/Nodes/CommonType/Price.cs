/*
 * Holds a node's price as a float amount and a currency string; ComputerType and NetworkDevice
 * each own one, created with the node.
 */
namespace Lannoria.SolutionFeeder.Definition.Nodes.CommonType
{
    /// <summary>
    /// Price of a node and its currency
    /// </summary>
    public class Price
    {
        public Price()
        {
        }

        #region Private data members
        /// <summary>
        /// Value starts at 0 and currency starts empty until a setter is called.
        /// </summary>
        private float value;
        private string currency = string.Empty;
        #endregion

        #region Version 2 Changes (Public properties)

        public float Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        public string Currency
        {
            get { return this.currency; }
            set { this.currency = value; }
        }

        #endregion
    }
}
