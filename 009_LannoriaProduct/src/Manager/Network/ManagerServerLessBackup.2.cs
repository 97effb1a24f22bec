/*
 * Holds server-less backup entries by inheriting their map, and attaches a ProductQuery built over
 * that same map for name lookups.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;
using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Network
{
    public class ManagerServerLessBackup : ServerLessBackupMap, IManagerHomogeneous
    {
        public ProductQuery Query;
        
        internal ManagerServerLessBackup() 
        {
            Query = new ProductQuery(this);
        }
    }
}
