/*
 * Adds mounting-location search for tape drives on top of the nearline name, capacity and
 * technology searches.
 */
using System;

using Lannoria.Product.Collection; 
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Query
{
    public class TapeDriveQuery : NearlineQuery
    {
        public TapeDriveQuery(TapeDriveMap collection)
            :
            base(collection)
        {}

        /// <summary>
        /// Keeps a drive when it lists Internal and pInternal is true, or lists External and
        /// pExternal is true. Passing both false returns an empty map, and a drive listing both is
        /// added once.
        /// </summary>
        public StorageDefinitionMap FindByLocation(bool pInternal, bool pExternal)
        {
            StorageDefinitionMap matches = new StorageDefinitionMap();

            foreach (TapeDrive entry in Collection)
            {
                if( ( entry.MountingLocations.Contains("Internal") && pInternal == true ) ||
                    ( entry.MountingLocations.Contains("External") && pExternal == true) )
                {
                    matches.Add(entry.ProductType.Name, entry);
                }
            }
            return matches;
        }
    }
}
