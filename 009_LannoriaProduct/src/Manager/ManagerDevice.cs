/*
 * Serves as the single root of the product catalogue. One lazily created instance owns a
 * sub-manager for each device category. On creation it loads the catalogue from the configured
 * product XML through an XmlPersistence bound to itself. The sub-managers are created by field
 * initializers, which in C# run before the constructor body, so they already exist when Load runs.
 * FindByName searches the categories in a fixed order and returns the first hit, and callers reach
 * each category through read-only properties.
 */
using System;

using Lannoria.Common.Configuration;
using Lannoria.Common.Persistence;
using Lannoria.Diagnostics;

using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Persistence;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;

using Lannoria.Product.Query;

namespace Lannoria.Product.Manager
{
    public class ManagerDevice : IManagerHeterogeneous
    {
        /// <summary>
        /// Holds the shared instance; it is null until the first Instance call succeeds.
        /// </summary>
        static private Manager.ManagerDevice manager = null;
        /// <summary>
        /// Store bound to this manager; set in the constructor and replaceable through the
        /// Persistence setter.
        /// </summary>
        private IPersistence persistent;
        
        private Storage.ManagerStorage mgrStorage = new Storage.ManagerStorage();
        private Computer.ManagerComputer mgrComputer = new Computer.ManagerComputer();
        private Network.ManagerNetwork mgrNetwork = new Network.ManagerNetwork();
        private Manager.Accessories.ManagerAccessories mgrAccessories = new Accessories.ManagerAccessories();
        private Manager.HostBusAdapter.ManagerHostBusAdapter mgrHostBusAdapter = new HostBusAdapter.ManagerHostBusAdapter();
        private OperatingSystem.ManagerOperatingSystem mgrOperatingSystem = new OperatingSystem.ManagerOperatingSystem();
        private Models.ManagerModels mgrModels = new Models.ManagerModels();
        private Application.ManagerApplication mgrApplication = new Application.ManagerApplication();

        /// <summary>
        /// Private, so Instance is the only way to build one. If Load throws, the exception leaves
        /// through Instance before the assignment, so the singleton stays null and the next call
        /// tries again.
        /// </summary>
        private ManagerDevice()
        {
            Persistence = new XmlPersistence(ConfigManager.Instance().ProductXML.ToString(), this );
            Persistence.Load();
        }

        /// <summary>
        /// Creates and loads the manager on the first call; later calls return that same instance
        /// without reloading.
        /// </summary>
        public static ManagerDevice Instance()
        {
            if (manager == null)
	        {
		        manager = new ManagerDevice();
	        }
            return manager;
        }

        public Storage.ManagerStorage ManagerStorage
        {
            get
            {
                return mgrStorage;
            }
        }

        public Computer.ManagerComputer ManagerComputer
        {
            get
            {
                return mgrComputer;
            }
        }

        public Network.ManagerNetwork ManagerNetwork
        {
            get
            {
                return mgrNetwork;
            }
        }

        public Manager.Accessories.ManagerAccessories ManagerAccessories
        {
            get
            {
                return mgrAccessories;
            }
        }

        public Manager.HostBusAdapter.ManagerHostBusAdapter ManagerHostBusAdapter
        {
            get
            {
                return mgrHostBusAdapter;
            }
        }

        public OperatingSystem.ManagerOperatingSystem ManagerOperatingSystem
        {
            get
            {
                return mgrOperatingSystem;
            }
        }

        public Models.ManagerModels ManagerModels
        {
            get
            {
                return mgrModels;
            }
        }

        public Application.ManagerApplication ManagerApplication
        {
            get
            {
                return mgrApplication;
            }
        }

        /// <summary>
        /// Searches in a fixed order: accessories, application, computer, host bus adapter, models,
        /// network, operating system, storage. It returns the first non-null result, so a name held
        /// by two categories resolves to the earlier one. It returns null when no category matches.
        /// </summary>
        public Device FindByName(string name)
        {
            Device result = ManagerAccessories.FindByName(name);
            if( result != null)
                return result;
            result = ManagerApplication.FindByName(name);
            if( result != null)
                return result;
            result = ManagerComputer.FindByName(name);
            if( result != null)
                return result;
            result = ManagerHostBusAdapter.FindByName(name);
            if( result != null)
                return result;
            result = ManagerModels.FindByName(name);
            if( result != null)
                return result;
            result = ManagerNetwork.FindByName(name);
            if( result != null)
                return result;
            result = ManagerOperatingSystem.FindByName(name);
            if( result != null)
                return result;            
            result = ManagerStorage.FindByName(name);
            if( result != null)
			    return result;
            return null;
        }

        /// <summary>
        /// The constructor assigns the store through this setter; other callers can replace it
        /// later.
        /// </summary>
        public IPersistence Persistence
        {
            get
            {
                return persistent;
            }
            set
            {
                persistent = value;
            }
        }

        /// <summary>
        /// Writes only the runtime class name, at Info level.
        /// </summary>
        public void Print()
        {
            Type cType = this.GetType();
            Trace.WriteLine( "Class " + cType.Name ,TraceLevel.Info );
        }
    }
}
