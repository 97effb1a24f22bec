/*
 * Top-level container for storage data: one DiskArray, a map of tape devices and a map of NAS
 * nodes. All three are created with each Storage and reached only through getters, so the storage
 * inside a NodesInfo is filled by adding to these objects.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    /// <summary>
    /// Provides all the storage info collected from solution and configuration
    /// </summary>
    public class Storage
    {
        #region Private Data members

        private DiskArray diskArrays = new DiskArray();
        private TapeDeviceMap tapeDevices = new TapeDeviceMap();
        private NASMap nasmap = new NASMap();

        #endregion
        public Storage()
        {
        }

        #region Version 2.0 Support

        public DiskArray diskarrays
        {
            get { return this.diskArrays; }
        }

        public TapeDeviceMap TapeDevices
        {
            get { return this.tapeDevices; }
        }

        public NASMap Nasmap
        {
            get { return this.nasmap; }
        }
        #endregion


    }
}
