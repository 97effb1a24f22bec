/*
 * Stores tape-drive entries as a TapeDriveMap; its TapeDriveQuery adds search by mounting location
 * and tape technology.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Storage.TapeDrive
{
    public class ManagerTapeDrive : TapeDriveMap, IManagerHomogeneous
    {
        public TapeDriveQuery Query;

        internal ManagerTapeDrive()
        {
            Query = new TapeDriveQuery(this);
        }
    }
}
