/*
 * Base for queries over one category map. It keeps a reference to the map rather than a copy, so
 * each call scans the map's current contents in enumeration order. A comparator result of zero
 * counts as a match. Find returns the first match. Execute and FindAll(IComparator) gather every
 * match into a new DeviceMap keyed by product name, and FindAll() copies every entry the same way.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Query
{
    public abstract class HomogeneousQuery
    {
        private DeviceMap collection;

        public HomogeneousQuery(DeviceMap collection)
        {
            this.collection = collection;
        }        

        /// <summary>
        /// Returns null for an empty map or when nothing matches.
        /// </summary>
        public Device Find(IComparator c)
        {
            foreach (Device d in collection)
            {
                if (c.Compare(d) == 0)
                {
                    return d;
                }
            }
            return null;
        }

        public DeviceMap Execute(IComparator c)
        {
            DeviceMap found = new DeviceMap();

            foreach (Device d in collection)
            {
                if (c.Compare(d) == 0)
                {
                    // Keying by ProductType.Name means two matches sharing a name land on the same
                    // key.
                    found.Add(d.ProductType.Name, d);
                }
            }
            return found;
        }

        public DeviceMap FindAll(IComparator c)
        {
            DeviceMap _collection = new DeviceMap();

            foreach (Device entry in collection)
            {
                if (c.Compare(entry) == 0)
                {
                    _collection.Add(entry.ProductType.Name, entry);
                }
            }
            return _collection;
        }

        public DeviceMap FindAll()
        {
            DeviceMap _collection = new DeviceMap();

            foreach (Device entry in collection)
            {
                _collection.Add(entry.ProductType.Name, entry);
            }
            return _collection;
        }

        /// <summary>
        /// Internal, so subclasses in this assembly can iterate the live map.
        /// </summary>
        internal DeviceMap Collection
        {
            get
            {
                return collection;
            }
        }
    }    
}
