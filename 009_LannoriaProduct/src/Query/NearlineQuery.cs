/*
 * Adds tape-technology search for nearline devices. Each entry's ProductType.Family is parsed
 * case-insensitively into EnumTapeTechnology, and the entry is kept when the requested set
 * contains that value.
 */
using System;

using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.Storage;
using Lannoria.Diagnostics;
using Lannoria.Product.Manager;

namespace Lannoria.Product.Query
{
    public class NearlineQuery : StorageQuery
    {
        public NearlineQuery(DeviceMap collection)
            :
            base(collection)
        {}

        /// <summary>
        /// Each entry is cast to StorageDevice while iterating; matches are keyed by product name
        /// in a new map.
        /// </summary>
        public StorageDefinitionMap FindByTechnology(EnumTapeTechnologyCollection tapeTechnologies)
        {
            StorageDefinitionMap matches = new StorageDefinitionMap();
            foreach (StorageDevice entry in Collection)
            {
                if(IsTechnologySupported(entry, tapeTechnologies))
                {
                    matches.Add(entry.ProductType.Name, entry );
                }
            }
            return matches;
        }

        /// <summary>
        /// A family such as "lto" parses to LTO and matches a set containing LTO. A family the enum
        /// does not name, or null, makes Enum.Parse throw; the exception is logged with its stack
        /// trace and the device is reported as unsupported.
        /// </summary>
        public bool IsTechnologySupported(StorageDevice sd, EnumTapeTechnologyCollection tapeTechnologies)
        {
            try
            {
                string technology = sd.ProductType.Family;
                EnumTapeTechnology tt = (EnumTapeTechnology) Enum.Parse(typeof(EnumTapeTechnology), technology, true);
                return tapeTechnologies.Contains(tt);
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message + "\n" + ex.StackTrace, TraceLevel.Error);
                return false;
            }            
        }
    }
}
