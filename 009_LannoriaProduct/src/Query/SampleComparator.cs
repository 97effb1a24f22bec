/*
 * Comparator whose Compare returns -1 for every device, so queries using it never match.
 */
using Lannoria.Product.Definition;

namespace Lannoria.Product.Query
{
    public class SampleComparator : IComparator
    {
        private Device device;

        public SampleComparator(Device d)
        {
            device = d;
        }

        public int Compare(Device d)
        {
            return -1;
        }
    }
}
