namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides TapeDrive info collected from solution and configuration
    /// </summary>
    public class TapeDrive : TapeDevice
    {
        #region Constructors

        /// <summary>
        /// Adds nothing to TapeDevice; the separate type only tells a plain drive apart from the
        /// other devices.
        /// </summary>
        public TapeDrive() : base()
        {
        }

        #endregion

    }
}
