/*
 * Contract for a top-level manager that also exposes its persistence store.
 */
using Lannoria.Common.Persistence;

namespace Lannoria.Product.Manager
{
    public interface IRootManager : IManager
    {
        IPersistence Persistence
        {
            get;
        }
    }
}
