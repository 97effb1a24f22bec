/*
 * Keeps automation entries as an AutomationMap, with an AutomationQuery bound to itself that adds
 * search by mount location.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.Storage.Automation
{
    public class ManagerAutomation : AutomationMap, IManagerHomogeneous
    {
        private AutomationQuery query;

        /// <summary>
        /// Expansion and passthrough entries live in separate maps reachable within the assembly;
        /// tests read expansionMap by name.
        /// </summary>
        internal ExpansionMap expansionMap = new ExpansionMap();
        internal PassthroughMap passthroughMap = new PassthroughMap();

        internal ManagerAutomation()
        {
            query = new AutomationQuery(this);
        }

        public AutomationQuery Query
        {
            get
            {
                return query;
            }
        }
    }
}
