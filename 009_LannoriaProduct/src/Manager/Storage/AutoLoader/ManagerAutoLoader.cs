/*
 * Keeps autoloader entries as an AutoLoaderMap and exposes an AutoLoaderQuery bound to itself,
 * giving name, capacity and tape-technology searches.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Storage.AutoLoader
{
    public class ManagerAutoLoader : AutoLoaderMap, IManagerHomogeneous
    {
        private AutoLoaderQuery query;

        internal ManagerAutoLoader()
        {
            query = new AutoLoaderQuery(this);
        }

        public AutoLoaderQuery Query
        {
            get
            {
                return query;
            }
        }
    }
}
