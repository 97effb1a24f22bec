/*
 * Nearline query for automation entries that adds filtering by the configuration recorded in each
 * entry's part-number installation data.
 */
using System;

using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Diagnostics;

namespace Lannoria.Product.Query
{
    public class AutomationQuery : NearlineQuery
    {
        public AutomationQuery(DeviceMap collection)
            :
            base(collection)
        { }

        /// <summary>
        /// Keeps entries whose configuration Equals the location and keys them by product name. An
        /// entry with a null anywhere along the ProductType-to-Configuration chain throws inside
        /// the try, is logged as an error and is skipped. Each entry is cast to Automation while
        /// iterating.
        /// </summary>
        public StorageDefinitionMap FindByMountLocation(string location)
        {
            StorageDefinitionMap matches = new StorageDefinitionMap();

            foreach (Automation entry in Collection)
            {
                try
                {
                    if (entry.ProductType.PartNumber.Installation.Configuration.Equals(location))
                    {
                        matches.Add(entry.ProductType.Name, entry);
                    }
                }
                catch (Exception)
                {
                    Trace.WriteLine("Automation [" + entry.ProductType.Name + "] has null for configuration / mount location in part number", TraceLevel.Error);
                }
              
            }
            return matches;
        }
    }
}
