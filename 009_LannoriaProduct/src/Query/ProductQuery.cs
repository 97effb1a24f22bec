/*
 * Adds lookup by name: FindByName wraps the name in a NameComparator and returns the first entry
 * the base scan matches, or null.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;

namespace Lannoria.Product.Query
{
    public class ProductQuery : HomogeneousQuery
    {
        public ProductQuery(DeviceMap collection)
            :
            base(collection)
        {
        }
        
        public Device FindByName(string name)
        {
            NameComparator compare = new NameComparator(name);
            return Find(compare);
        }
    }

}
