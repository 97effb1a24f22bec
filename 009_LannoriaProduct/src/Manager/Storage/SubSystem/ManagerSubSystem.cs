/*
 * Stores subsystem entries as a SubSystemMap with a ProductQuery over itself for lookup by name.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Storage.SubSystem
{
    public class ManagerSubSystem : SubSystemMap, IManagerHomogeneous
    {
        public ProductQuery Query;

        internal ManagerSubSystem()
        {
            Query = new ProductQuery(this);
        }
    }
}
