/*
 * Keeps SharedStorage objects in the inherited list and reads them back by position through a cast
 * indexer; Add appends without checking for null or an existing entry, unlike the key-based maps.
 */
using Lannoria.SolutionFeeder.Definition.Nodes.Storage;

namespace Lannoria.SolutionFeeder.Collection
{
    /// <summary>
    /// Summary description for SharedStorageCollection.
    /// </summary>
    public class SharedStorageCollection : CollectionEvenBase
    {
        public SharedStorage this[int index]
        {
            get{return (SharedStorage)List[index];}	
        }

        public void Add(SharedStorage obj)
        {
            List.Add(obj);
        }

        public SharedStorageCollection()
        {
        }
    }
}
