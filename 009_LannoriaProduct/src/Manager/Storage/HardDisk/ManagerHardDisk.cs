/*
 * Stores hard-disk entries as a HardDiskMap with a ProductQuery over itself; unlike most sibling
 * managers, its constructor is public.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Storage.HardDisk
{
    public class ManagerHardDisk : HardDiskMap, IManagerHomogeneous
    {
        public ProductQuery Query;

        public ManagerHardDisk()
        {
            Query = new ProductQuery(this);
        }
    }
}
