/*
 * Holds two separate shared-storage collections, exposed as EVASharedStorages and
 * XPSharedStorages. Both are created with the object and offered only through getters, so entries
 * are added to the returned collections.
 */
#region Using Directives

using Lannoria.SolutionFeeder.Collection;

#endregion

namespace Lannoria.SolutionFeeder.Definition.Nodes.Storage
{
    public class DiskArray
    {
        #region Constructors
        public DiskArray()
        {
        }
        #endregion

        private SharedStorageCollection EvaSharedStorages = new SharedStorageCollection();
        private SharedStorageCollection XpSharedStorages = new SharedStorageCollection();

        public SharedStorageCollection EVASharedStorages
        {
            get { return this.EvaSharedStorages; }
        }
        public SharedStorageCollection XPSharedStorages
        {
            get { return this.XpSharedStorages; }
        }

    }
}
