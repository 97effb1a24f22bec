/*
 * Stores RAID entries as a RAIDMap with a ProductQuery over itself for lookup by name.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Storage.RAID
{
    public class ManagerRAID : RAIDMap, IManagerHomogeneous
    {
        public ProductQuery Query;

        internal ManagerRAID()
        {
            Query = new ProductQuery(this);
        }
    }
}
