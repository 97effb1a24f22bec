/*
 * Stores operating-system entries as an OperatingSystemMap and builds a ProductQuery over itself,
 * so the query sees later additions.
 */
using System;

using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.OperatingSystem.OS
{
    public class ManagerOS : OperatingSystemMap, IManagerHomogeneous
    {
        public ProductQuery Query;

        internal ManagerOS()
        {
            Query = new ProductQuery(this);
        }
    }
}
