/*
 * Base for stores that load, save and reload a manager's data from a URL. Subclasses supply those
 * three operations, while this class keeps the URL and the bound manager.
 */
using Lannoria.Common.Persistence;
using Lannoria.Product.Manager;

namespace Lannoria.Product.Persistence
{
    public abstract class Persistence : IPersistence
    {
        private IManager manager;
        private string url;
        
         public abstract void Load();

        public abstract void Save();

        public abstract void ReLoad();

        public Persistence(string url, IManager manager)
        {
            this.url = url;
            this.manager = manager;
        }

        /// <summary>
        /// Fixed at construction; only the URL can be changed later.
        /// </summary>
        public IManager Manager
        {
            get
            {
                return manager;
            }
        }

        public string URL
        {
            get
            {
                return url;
            }
            set
            {
                url = value;
            }
        }
    }
}
