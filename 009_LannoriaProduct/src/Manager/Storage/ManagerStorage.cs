/*
 * Groups the storage sub-managers: tape drive, hard disk, RAID, subsystem, automation, autoloader
 * and optical. Each is created eagerly by a field initializer and exposed read-only. FindByName
 * asks each sub-manager's query in turn and stops at the first hit. FindAllNearline bundles the
 * three tape-handling managers into one map. The aliases below only shorten the sub-managers'
 * namespaces, and ManagerOptical lives in this namespace itself.
 */
using Lannoria.Product.Compiler.Composition;
using Lannoria.Product.Definition;
using Lannoria.Product.Collection;


using StorageMgrTapeDrive = Lannoria.Product.Manager.Storage.TapeDrive;
using StorageMgrHardDisk = Lannoria.Product.Manager.Storage.HardDisk;
using StorageMgrRAID = Lannoria.Product.Manager.Storage.RAID;
using StorageMgrSubSystem = Lannoria.Product.Manager.Storage.SubSystem;
using StorageMgrAutoloader = Lannoria.Product.Manager.Storage.AutoLoader;
using StorageMgrAutomation = Lannoria.Product.Manager.Storage.Automation;

using StorageMgrOptical = Lannoria.Product.Manager.Storage;

namespace Lannoria.Product.Manager.Storage
{
    public class ManagerStorage : IManagerHeterogeneous
    {
        /// <summary>
        /// Each sub-manager lives as long as this object, and the properties hand out these same
        /// instances.
        /// </summary>
        private StorageMgrTapeDrive.ManagerTapeDrive mgrTapeDrive = new StorageMgrTapeDrive.ManagerTapeDrive();
        private StorageMgrHardDisk.ManagerHardDisk mgrHardDisk = new StorageMgrHardDisk.ManagerHardDisk();
        private StorageMgrRAID.ManagerRAID mgrRAID = new StorageMgrRAID.ManagerRAID();
        private StorageMgrSubSystem.ManagerSubSystem mgrSubSystem = new StorageMgrSubSystem.ManagerSubSystem();
        private StorageMgrAutomation.ManagerAutomation mgrAutomation = new StorageMgrAutomation.ManagerAutomation();
        private StorageMgrAutoloader.ManagerAutoLoader mgrAutoLoader = new StorageMgrAutoloader.ManagerAutoLoader();

        private ManagerOptical mgrOptical = new ManagerOptical();

        public StorageMgrTapeDrive.ManagerTapeDrive ManagerTapeDrive
        {
            get
            {
                return mgrTapeDrive;
            }
        }

        public StorageMgrHardDisk.ManagerHardDisk ManagerHardDisk
        {
            get
            {
                return mgrHardDisk;
            }
        }

        public StorageMgrRAID.ManagerRAID ManagerRAID
        {
            get
            {
                return mgrRAID;
            }
        }

        public StorageMgrSubSystem.ManagerSubSystem ManagerSubSystem
        {
            get
            {
                return mgrSubSystem;
            }
        }

        public StorageMgrAutomation.ManagerAutomation ManagerAutomation
        {
            get
            {
                return mgrAutomation;
            }
        }

        public StorageMgrAutoloader.ManagerAutoLoader ManagerAutoLoader
        {
            get
            {
                return mgrAutoLoader;
            }
        }

        public ManagerOptical ManagerOptical
        {
            get
            {
                return mgrOptical;
            }
        }

        /// <summary>
        /// Search order is autoloader, automation, hard disk, optical, RAID, subsystem, tape drive,
        /// so a name present in two maps resolves to the earlier one. Each query scans its map
        /// linearly, so a miss costs one pass over every storage map. The method returns null when
        /// nothing matches, because the last result is null then.
        /// </summary>
        public Device FindByName(string name)
        {
            Device result = null;
            result = ManagerAutoLoader.Query.FindByName(name);
            if (result != null)
                return result;
            result = ManagerAutomation.Query.FindByName(name);
            if (result != null)
                return result;
            result = ManagerHardDisk.Query.FindByName(name);
            if (result != null)
                return result;
            result = ManagerOptical.Query.FindByName(name);
            if (result != null)
                return result;
            result = ManagerRAID.Query.FindByName(name);
            if (result != null)
                return result;
            result = ManagerSubSystem.Query.FindByName(name);
            if (result != null)
                return result;
            result = ManagerTapeDrive.Query.FindByName(name);
            if (result != null)
                return result;
            return result;
        }

        /// <summary>
        /// Builds a fresh map on each call by passing the tape drive, autoloader and automation
        /// managers to the one-argument Add. Adding to or removing from the result leaves the
        /// managers' own maps unchanged.
        /// </summary>
        public StorageDefinitionMap FindAllNearline()
        {
            StorageDefinitionMap collection = new StorageDefinitionMap();
            collection.Add(ManagerTapeDrive);
            collection.Add(ManagerAutoLoader);
            collection.Add(ManagerAutomation);
            return collection;
        }
    }
}
