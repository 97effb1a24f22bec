/*
 * Match test for queries: a zero result marks the device as matching.
 */
using Lannoria.Product.Definition;

namespace Lannoria.Product.Query
{
    public interface IComparator
    {
        int Compare(Device d);
    }
}
