/*
 * Holds switch entries as a SwitchMap and exposes a ProductQuery that searches this same map.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Network
{
    public class ManagerSwitch : SwitchMap, IManagerHomogeneous
    {
        public ProductQuery Query;

        internal ManagerSwitch()
        {
            Query = new ProductQuery(this);
        }
    }
}
