/*
 * Stores optical-drive entries as an OpticalMap and exposes a ProductQuery built over that same
 * map.
 */
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Storage
{
    public class ManagerOptical : OpticalMap, IManagerHomogeneous
    {
        public ProductQuery Query;

        internal ManagerOptical()
        {
            Query = new ProductQuery(this);
        }        
    }
}
