/*
 * Holds the storage-library knowledge base: associations, automation references, bins, capacity,
 * cleaning cartridges, drive groups and drive info. It also covers subsystem drives and embedded
 * FC routers. AutomationType turns its lists of drive names into device definitions. It looks each
 * name up through the ManagerDevice singleton on the first read of Opticals or Tapes, then caches
 * the result. DetermineCapacity takes one tape drive's normalized capacity from that cache and
 * multiplies it by a slot count. The remaining classes are plain property holders whose Print
 * methods write their values to trace between start and end markers.
 */
using System;
using System.Collections.Specialized;
using System.Xml.Serialization;
using Lannoria.Common;
using Lannoria.Product.Manager;
using Lannoria.Common.Quantity;

namespace Lannoria.Product.Definition.Storage
{
    /// <summary>
    /// Pairs free-text notes with lists of library and pass-through names, stored as plain strings
    /// and not resolved to definitions here.
    /// </summary>
    [Serializable()]
    public class Association
    {
        private string notes;
        public StringCollection arrLibrary = new StringCollection();
        public StringCollection arrPassThrough = new StringCollection();

        public Association()
        {

        }

        public string Notes
        {
            set { notes = value; }
            get { return notes; }
        }

        public void Print()
        {
            // One counter serves both loops and is reset to zero by each for header.
            int i = 0;
            System.Diagnostics.Trace.Write("Class Association Start*****", string.Empty);
            System.Diagnostics.Trace.Write(notes, "Notes");
            for (i = 0; i < arrLibrary.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrLibrary[i], "Library");
            }
            for (i = 0; i < arrPassThrough.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrPassThrough[i], "Pass through");
            }
            System.Diagnostics.Trace.Write("Class Association End*****", string.Empty);
        }

    }

    [Serializable()]
    public class AutomationRef
    {
        /// <summary>
        /// No initialisers and an empty constructor, so notes and combination start null, initial
        /// false and maxExpansion zero.
        /// </summary>
        private string notes;
        private bool initial;
        private int maxExpansion;
        private string combination;

        public AutomationRef()
        {

        }

        public string Notes
        {
            set { notes = value; }
            get { return notes; }
        }

        public bool Initial
        {
            set { initial = value; }
            get { return initial; }
        }

        public int MaxExpansion
        {
            set { maxExpansion = value; }
            get { return maxExpansion; }
        }

        public string Combination
        {
            set { combination = value; }
            get { return combination; }
        }


        public void Print()
        {
            System.Diagnostics.Trace.Write("Class AutomationRef Start*****", string.Empty);
            System.Diagnostics.Trace.Write(notes, "Notes");
            System.Diagnostics.Trace.Write(initial.ToString(), "Initial");
            System.Diagnostics.Trace.Write(maxExpansion.ToString(), "Max Expansion");
            System.Diagnostics.Trace.Write(combination, "Combination");
            System.Diagnostics.Trace.Write("Class AutomationRef End*****", string.Empty);
        }

    }//End of AutomationRef class

    [Serializable()]
    public class AutomationType
    {
        private int max;
        /// <summary>
        /// Names of optical drives; on first read Opticals resolves them into the opticals map.
        /// </summary>
        public System.Collections.Specialized.StringCollection arrOpticalAutomation = new System.Collections.Specialized.StringCollection();
        /// <summary>
        /// The cache flags start false, so the first read of each property runs its lookup loop.
        /// </summary>
        private bool isInitializedOpticals = false;
        private Lannoria.Product.Collection.StorageDefinitionMap opticals = new Lannoria.Product.Collection.StorageDefinitionMap();
        public System.Collections.Specialized.StringCollection arrtapeAutomation = new System.Collections.Specialized.StringCollection();
        private bool isInitializedTapes = false;
        private Lannoria.Product.Collection.StorageDefinitionMap tapes = new Lannoria.Product.Collection.StorageDefinitionMap();

        /// <summary>
        /// Optical drives available to this library
        /// </summary>
        public Lannoria.Product.Collection.StorageDefinitionMap Opticals
        {

            get
            {
                if (isInitializedOpticals)
                {
                    return opticals;
                }

                // Each name is looked up through the ManagerDevice singleton and cast to
                // StorageDevice; whatever the lookup returns is added to the map. The cast throws
                // if the lookup returns a different type.
                foreach (string key in arrOpticalAutomation)
                {
                    StorageDevice drive = (StorageDevice)
                        ManagerDevice.Instance().ManagerStorage.ManagerOptical.Query.FindByName(key);
                    opticals.Add(drive);
                }

                // Set only after the loop, so later reads return the cached map and ignore names
                // added to arrOpticalAutomation afterwards.
                isInitializedOpticals = true;
                return opticals;
            }
        }

        /// <summary>
        /// Describes the tape drives availabe to this library.
        /// note: at this point the library does not mix tapedrives.
        /// </summary>
        public Lannoria.Product.Collection.StorageDefinitionMap Tapes
        {

            get
            {

                if (isInitializedTapes)
                {
                    return tapes;
                }

                // The manager must be able to resolve these names when Tapes is first read, since
                // the result is then cached for the life of this object.
                foreach (string key in this.arrtapeAutomation)
                {
                    StorageDevice drive = (StorageDevice)
                        ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive.Query.FindByName(key);

                    // An unresolved name is logged at Error level and skipped, so the map can hold
                    // fewer drives than there are names.
                    if (drive != null)
                    {
                        tapes.Add(drive);
                    }
                    else
                    {
                        Diagnostics.Trace.Write(this.GetType().Name 
                            + " - Cannot add device that is [null]", 
                            Diagnostics.TraceLevel.Error);
                    }
                }

                isInitializedTapes = true;
                return tapes;
            }
        }

        public AutomationType()
        {
            max = 0;
        }
        public int Max
        {
            set { max = value; }
            get { return max; }
        }

        /// <summary>
        /// Determines the capacity of the automation.
        /// </summary>
        /// <param name="bins">the number of slots</param>
        /// <returns>the capacity in bytes</returns>
        internal double DetermineCapacity(int bins)
        {
            // Walks the cached Tapes map as TapeDrive objects; reading Tapes here triggers the
            // lookup if it has not yet run.
            TapeDrive sampleDrive=null;
            foreach (TapeDrive drive in this.Tapes)
            {
                // A drive whose product type name differs from the previous drive is only logged.
                // The loop continues, so the capacity used comes from the last drive in the map.
                if (drive != null && sampleDrive!=null && !drive.ProductType.Name.Equals(sampleDrive.ProductType.Name))
                {
                    Lannoria.Diagnostics.Trace.WriteLine(this.GetType().Name
                        +" - Not implemented to handle more than one type of tapedrive in library",
                        Lannoria.Diagnostics.TraceLevel.Error);
                }
                // A null entry ends the calculation at once with capacity 0.
                if (drive == null)
                {
                    Lannoria.Diagnostics.Trace.WriteLine(this.GetType().Name +
                        " - Null drive information. Determined Capacity is 0. " +
                        this.Tapes.Count, 
                        Diagnostics.TraceLevel.Error);
                    return 0;
                }

                sampleDrive = drive;
            }

            // An empty Tapes map leaves sampleDrive null, so capacity is 0 and the logged count is
            // 0.
            if (sampleDrive == null)
            {
                Lannoria.Diagnostics.Trace.WriteLine(this.GetType().Name +
                    " - Null drive information. Determined Capacity is 0. " +
                    this.Tapes.Count,
                    Diagnostics.TraceLevel.Error);
                return 0;
            }
            
            // Example: 50 bins with a drive whose Capacity.Normalized is 400 gives 20000 in the
            // same unit.
            return sampleDrive.Capacity.Normalized * bins;

        }

        public void Print()
        {
            int i = 0;
            System.Diagnostics.Trace.Write("Class AutomationType Start*****", string.Empty);
            System.Diagnostics.Trace.Write(max.ToString(), "Max");
            for (i = 0; i < arrOpticalAutomation.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrOpticalAutomation[i], "Optical Automation");
            }
            for (i = 0; i < arrtapeAutomation.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrtapeAutomation[i], "Tape Automation");
            }
            System.Diagnostics.Trace.Write("Class AutomationType End*****", string.Empty);
        }
    }

    [Serializable()]
    public class Bins
    {
        /// <summary>
        /// Counts are unsigned and start at zero; nothing here keeps count within max.
        /// </summary>
        private uint count;
        private uint max;
        /// <summary>
        /// Increment steps are printed in list order, one trace line each.
        /// </summary>
        public Lannoria.Product.Collection.IntegerCollection arrIncrement = new Lannoria.Product.Collection.IntegerCollection();
        private uint maxPartitions;

        public Bins()
        {

        }

        public uint Count
        {
            set { count = value; }
            get { return count; }
        }

        public uint Max
        {
            set { max = value; }
            get { return max; }
        }

        public uint MaxPartitions
        {
            set { maxPartitions = value; }
            get { return maxPartitions; }
        }


        public void Print()
        {
            System.Diagnostics.Trace.Write("Class Bins Start*****", string.Empty);
            System.Diagnostics.Trace.Write(count.ToString(), "Count");
            System.Diagnostics.Trace.Write(max.ToString(), "Max");
            for (int i = 0; i < arrIncrement.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrIncrement[i].ToString(), "Increment");
            }
            System.Diagnostics.Trace.Write(maxPartitions.ToString(), "Max Paritions");
            System.Diagnostics.Trace.Write("Class Bins End*****", string.Empty);
        }
    }

    [Serializable()]
    public class CapacityInfo
    {
        /// <summary>
        /// Both values start as Data(0), so Print can call their Print without a null check until a
        /// setter replaces them.
        /// </summary>
        private Data totalStorage = new Data(0);
        private Data spareCapacity = new Data(0);

        public CapacityInfo()
        {

        }

        public Data TotalStorage
        {
            set { totalStorage = value; }
            get { return totalStorage; }
        }

        public Data SpareCapacity
        {
            set { spareCapacity = value; }
            get { return spareCapacity; }
        }


        public void Print()
        {

            System.Diagnostics.Trace.Write("Class Association Start*****", string.Empty);
            totalStorage.Print();
            spareCapacity.Print();
            System.Diagnostics.Trace.Write("Class Association End*****", string.Empty);
        }

    }

    [Serializable()]
    public class CleaningCartridge
    {
        /// <summary>
        /// A flag with the number of bins given to the cartridge; these start false and zero.
        /// </summary>
        private bool cleaningCartridge;
        private uint binsAssigned;
        public CleaningCartridge()
        {

        }
        public bool Cleaningcartridge
        {
            set { cleaningCartridge = value; }
            get { return cleaningCartridge; }
        }

        public uint BinsAssigned
        {
            set { binsAssigned = value; }
            get { return binsAssigned; }
        }

        public void Print()
        {

            System.Diagnostics.Trace.Write("Class CleaningCartridge Start*****", string.Empty);
            System.Diagnostics.Trace.Write(cleaningCartridge.ToString(), "Cleaning Cartridge");
            System.Diagnostics.Trace.Write(binsAssigned.ToString(), "Bins Assigned");

            System.Diagnostics.Trace.Write("Class CleaningCartridge End*****", string.Empty);

        }
    }

    [Serializable()]
    public class DriveGroup
    {
        /// <summary>
        /// Drive names kept as strings; Print writes one trace line per name.
        /// </summary>
        public StringCollection Drives = new StringCollection();

        public DriveGroup()
        {

        }

        public void Print()
        {
            int i = 0;
            System.Diagnostics.Trace.Write("Class DriveGroup Start*****", string.Empty);
            for (i = 0; i < Drives.Count; i++)
            {
                System.Diagnostics.Trace.Write(Drives[i], "Drives");
            }
            System.Diagnostics.Trace.Write("Class DriveGroup End*****", string.Empty);
        }

    }

    [Serializable()]
    public class DriveInfo
    {
        private int maximumDriveCount;
        public StringCollection spareDrivePartNumber = new StringCollection();
		/// <summary>
		/// Exposed only through a getter, so its cached Opticals and Tapes maps live as long as
		/// this DriveInfo.
		/// </summary>
		private AutomationType automationType=new AutomationType();
        public DriveGroup mixedDrives = new DriveGroup();
        public DriveGroup upgradeDrives = new DriveGroup();
        /// <summary>
        /// Partitioning and maximumPartitions start false and zero, and nothing here links them.
        /// </summary>
        private bool partitioning;
        private uint maximumPartitions;
        public DriveInfo()
        {
        }
        public AutomationType AutomationType
        {
            get { return automationType; }
        }
        public int MaximumDriveCount
        {
            set { maximumDriveCount = value; }
            get { return maximumDriveCount; }
        }

        public bool Partitioning
        {
            set { partitioning = value; }
            get { return partitioning; }
        }

        public uint MaximumPartitions
        {
            set { maximumPartitions = value; }
            get { return maximumPartitions; }
        }

        public void Print()
        {
            int i = 0;
            System.Diagnostics.Trace.Write("Class DriveInfo Start*****", string.Empty);
            automationType.Print();
            // These lines use the Lannoria trace, putting the label after the value in the same text,
            // unlike the System.Diagnostics lines above.
            Diagnostics.Trace.Write(maximumDriveCount.ToString() + " Maximum Drive Count");
            for (i = 0; i < spareDrivePartNumber.Count; i++)
            {
                Diagnostics.Trace.Write(spareDrivePartNumber[i] + " Spare Drive Part Number");
            }
            mixedDrives.Print();
            upgradeDrives.Print();
            Diagnostics.Trace.Write(partitioning.ToString() + " Partitioning");
            Diagnostics.Trace.Write(maximumPartitions.ToString() + " Maximum Partitions");
            Diagnostics.Trace.Write("Class DriveInfo End*****");
        }
    }

    /// <summary>
    /// This class contains the knowldege base of the drive subsystems.
    /// </summary>
    [Serializable()]
    public class Drives_SubSystem
    {
        /// <summary>
        /// The Drive setter replaces this whole object. The new AutomationType brings its own cache
        /// flags and runs its own lookups on first read.
        /// </summary>
        private AutomationType drive=new AutomationType();
        /// <summary>
        /// Mounting options as strings, printed after the drive section.
        /// </summary>
        public StringCollection driveMounting = new StringCollection();
        
        public Drives_SubSystem()
        {
        }

        /// <summary>
        /// Library definition for a storage subsystem.
        /// </summary>
        public AutomationType Drive
        {
            get { return drive; }
            set { drive = value; }
        }
        public void Print()
        {
            int i = 0;
            System.Diagnostics.Trace.Write("Class Drives_SubSystem Start*****", string.Empty);
            drive.Print();
            for (i = 0; i < driveMounting.Count; i++)
            {
                System.Diagnostics.Trace.Write(driveMounting[i], "Drive Mounting");
            }
            System.Diagnostics.Trace.Write("Class Drives_SubSystem End*****", string.Empty);
        }
    }//End Drives_SubSystem Class

    [Serializable()]
    public class EmbeddedFCRouter
    {
        /// <summary>
        /// Defaults used by the parameterless constructor; the two-argument constructor sets both
        /// values at once.
        /// </summary>
        private int maximumCards = 0;
        private string bridge = String.Empty;
        public EmbeddedFCRouter()
        {
        }
        public EmbeddedFCRouter(string bridge, int maximumCards)
        {
            this.bridge = bridge;
            this.maximumCards = maximumCards;
        }
        public int MaximumCards
        {
            set { maximumCards = value; }
            get { return maximumCards; }
        }
        public string Bridge
        {
            set { bridge = value; }
            get { return bridge; }
        }

        public void Print()
        {
            // Writes through the Lannoria trace at Verbose level, with maximumCards labelled as
            // the number of ports.
            Lannoria.Diagnostics.Trace.Write(maximumCards + " Number Of Ports", Lannoria.Diagnostics.TraceLevel.Verbose);
            Lannoria.Diagnostics.Trace.Write(bridge + " Bridge", Lannoria.Diagnostics.TraceLevel.Verbose);
        }
    }
}
