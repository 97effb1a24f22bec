/*
 * Adds capacity-range search for storage devices, comparing normalized capacities.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Common.Quantity;

namespace Lannoria.Product.Query
{
    public class StorageQuery : ProductQuery
    {
        public StorageQuery(DeviceMap collection)
            :
            base(collection)
        {}
        
        /// <summary>
        /// Widens the capacity by percentClose in both directions. For example, a normalized 1000
        /// with 10 percent gives bounds of 900 and 1100.
        /// </summary>
        public StorageDefinitionMap FindByCapacity(Data capacity, int percentClose)
        {
            Data minCapacity = new Data(capacity.Normalized - (capacity.Normalized * percentClose / 100));
            Data maxCapacity = new Data(capacity.Normalized + (capacity.Normalized * percentClose / 100));
            
            return FindByCapacity(minCapacity, maxCapacity);
        }

        /// <summary>
        /// Both bounds are inclusive, and entries that are not StorageDevice are skipped. Matches
        /// go in through the one-argument Add.
        /// </summary>
        public StorageDefinitionMap FindByCapacity(Data minCapacity, Data maxCapacity)
        {
            StorageDefinitionMap matches = new StorageDefinitionMap();

            foreach (Device entry in Collection)
            {
                if (entry is StorageDevice)
                {
                    StorageDevice stordef = entry as StorageDevice;
                    if (stordef.Capacity.Normalized >= minCapacity.Normalized && stordef.Capacity.Normalized <= maxCapacity.Normalized)
                    {
                        matches.Add(stordef);
                    }
                }
            }
            return matches;
        }
    }
}
