/*
 * Nearline query for autoloaders; it adds nothing beyond NearlineQuery's name, capacity and
 * technology searches.
 */
using Lannoria.Product.Collection;
using Lannoria.Product.Definition.Storage;

namespace Lannoria.Product.Query
{
    public class AutoLoaderQuery : NearlineQuery
    {
        public AutoLoaderQuery(DeviceMap collection)
            :
            base(collection)
        { }
    }
}
