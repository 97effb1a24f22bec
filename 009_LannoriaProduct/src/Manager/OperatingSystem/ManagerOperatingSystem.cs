/*
 * Groups the operating-system managers: it holds a single ManagerOS and forwards name lookups to
 * that manager's query.
 */
using System;

using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager.OperatingSystem
{
    public class ManagerOperatingSystem : IManagerHeterogeneous
    {
        private OS.ManagerOS mgrOS = new Manager.OperatingSystem.OS.ManagerOS();

        public ManagerOperatingSystem()
        {}

        public OS.ManagerOS ManagerOS
        {
            get
            {
                return mgrOS;
            }
        }

        /// <summary>
        /// Returns the first OS entry matching the name, or null when none does.
        /// </summary>
        public Device FindByName(string name)
        {
            return ManagerOS.Query.FindByName(name);
        }
    }   
}
