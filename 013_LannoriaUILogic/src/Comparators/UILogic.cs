/*
 * Holds product filters and the plain data objects that the UI screens fill in. Each working
 * comparator stores one target string from its constructor. Its Compare casts the given Device to
 * the concrete definition type it expects, then returns 0 when a field of that device matches the
 * target and -1 otherwise, so a caller can keep the devices that score zero. The data classes
 * (devices, media, networks, storage, volumes, schedules, audit and BOM rows) are mostly public
 * fields and pass-through properties. Their Copy methods fill an existing receiver from a source:
 * nested lists get fresh child objects or re-added strings, and several receivers get a new GUID
 * NodeID. In the typed list and dictionary wrappers, Add skips entries already present, while
 * Insert and the dictionary indexer setters store values without that check.
 */
namespace Lannoria.UILogic.Comparators
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using Lannoria.Product.Query;
    using Lannoria.Product.Definition;
    using Lannoria.Product.Definition.Computer;
    using Lannoria.Product.Definition.Accessories;
    using Lannoria.Product.Definition.Network;
    using Lannoria.Product.Definition.Storage;

    #region Computer Queries and Comparator

    public class ComputerComparators
    {
        public ComputerComparators()
        {
        }
    }

    public class ComputerQuery
    {
        public ComputerQuery()
        {
        }
    }

    /// <summary>
    /// Filtering wrt media family.
    /// </summary>
    public class MediaFamilyComparator : IComparator
    {
        /// <summary>
        /// Family text that a media definition must equal for Compare to return 0. It is set once
        /// by the constructor and never changed.
        /// </summary>
        private string mediaFamily = null;
        public MediaFamilyComparator(string mediaFamily)
        {
            this.mediaFamily = mediaFamily;
        }

        /// <summary>
        /// Casts the device to MediaDefinition, so a device of another type raises
        /// InvalidCastException instead of returning -1. There is no positive result: 0 means the
        /// Family equals the stored family, -1 means it does not, so the value acts as a match flag
        /// rather than an ordering.
        /// </summary>
        public int Compare(Device p)
        {
            MediaDefinition media = (MediaDefinition)p;
            if (media.Family.Equals(this.mediaFamily))
            {
                return 0;
            }
            else
                return -1;
        }
    }

     /// <summary>
    /// Filtering wrt product name.
    /// </summary>
    public class MediaProductNameComparator : IComparator
    {
        /// <summary>
        /// Display name a media definition must equal exactly to count as a match.
        /// </summary>
        private string MediaDispName = null;
        public MediaProductNameComparator(string MediaDispName)
        {
            this.MediaDispName = MediaDispName;
        }

        /// <summary>
        /// Same pattern as the family filter, but it tests DisplayName. A device that is not a
        /// MediaDefinition fails at the cast rather than returning -1.
        /// </summary>
        public int Compare(Device p)
        {
            MediaDefinition media = (MediaDefinition)p;
            if (media.DisplayName.Equals(this.MediaDispName))
            {
                return 0;
            }
            else
                return -1;
        }
    }

    /// <summary>
    /// Filtering wrt media tape drives
    /// </summary>
    public class MediaTapeDriveComparator : IComparator
    {
        /// <summary>
        /// Media name searched for in the drive's supported media list.
        /// </summary>
        string mediaName = null;
        public MediaTapeDriveComparator(string mediaName)
        {
            this.mediaName = mediaName;
        }

        /// <summary>
        /// Casts the device to TapeDrive and returns 0 when SupportedMedias.Contains reports the
        /// stored media name. The equality rule used for that lookup belongs to the SupportedMedias
        /// collection, not to this class.
        /// </summary>
        public int Compare(Device p)
        {
            TapeDrive drive = (TapeDrive)p;
            if (drive.SupportedMedias.Contains(mediaName))
            {
                return 0;
            }
            return -1;
        }
    }

    /// <summary>
    /// Filtering on autoloaders wrt tape drives.
    /// </summary>
    public class MediaTapeAutoloaderComparator : IComparator
    {
        /// <summary>
        /// Tape drive name that must appear in the autoloader drive's automation list.
        /// </summary>
        string strTapeDriveName = null;

        public MediaTapeAutoloaderComparator(string strTapeDriveName)
        {
            this.strTapeDriveName = strTapeDriveName;
        }

        /// <summary>
        /// Follows autoloader.Drive.arrtapeAutomation and matches when that list contains the
        /// stored drive name. A device that is not an AutoLoader makes the cast throw.
        /// </summary>
        public int Compare(Device p)
        {
            AutoLoader autoloader= (AutoLoader)p;
            if (autoloader.Drive.arrtapeAutomation.Contains(strTapeDriveName))
            {
                return 0;
            }
            return -1;
        }       
    }

    /// <summary>
    /// Filtering tape automation wrt tape drives.
    /// </summary>
    public class MediaTapeAutomationComparator : IComparator
    {
        /// <summary>
        /// Tape drive name searched for in the automation entry's drive information.
        /// </summary>
        string strTapeDriveName = null;

        public MediaTapeAutomationComparator(string strTapeDriveName)
        {
            this.strTapeDriveName = strTapeDriveName;
        }

        /// <summary>
        /// Casts to Automation and walks DriveInfo.AutomationType.arrtapeAutomation. It returns 0
        /// when the stored name is present there and -1 otherwise.
        /// </summary>
        public int Compare(Device p)
        {
            Automation autoloader= (Automation)p;
            if (autoloader.DriveInfo.AutomationType.arrtapeAutomation.Contains(strTapeDriveName))
            {
                return 0;
            }
            return -1;
        }       
    }

    /// <summary>
    /// Filtering on tape drives wrt supported tape devices.
    /// </summary>
    public class TapeDriveTapeDeviceComparator : IComparator
    {
        string tapeDriveName = null;
        public TapeDriveTapeDeviceComparator(string tapeDriveName)
        {
            this.tapeDriveName = tapeDriveName;
        }

        public int Compare(Device p)
        {
            return 0;
        }
    }

    /// <summary>
    /// Filtering wrt server family
    /// </summary>
    public class ServerFamilyComparator : IComparator
    {
        /// <summary>
        /// Server family text a computer device must match.
        /// </summary>
        private string serverFamily = null;
        public ServerFamilyComparator(string serverFamily)
        {
            this.serverFamily = serverFamily;
        }

        /// <summary>
        /// Casts to ComputerDevice and compares ProductType.Family with the stored family. Each
        /// link in that chain must be non-null for the test to run.
        /// </summary>
        public int Compare(Device p)
        {
            ComputerDevice comp = (ComputerDevice)p;
            if (comp.ProductType.Family.Equals(this.serverFamily))
            {
                return 0;
            }
            else
                return -1;
        }
    }


    /// <summary>
    /// Filtering wrt HBA type.
    /// </summary>
    public class HBATypeComparator : Lannoria.Product.Query.IComparator
    {
        /// <summary>
        /// Expected text form of the adapter type. It is compared against the result of ToString on
        /// the adapter's HbaType.
        /// </summary>
        private string hbaType;
        public HBATypeComparator(string hbaType)
        {
            this.hbaType = hbaType;
        }

        /// <summary>
        /// The adapter type is turned into a string before the comparison, and string Equals is
        /// ordinal and case-sensitive, so the stored text must match that string exactly. A value
        /// that differs only in letter case returns -1.
        /// </summary>
        public int Compare(Device p)
        {
            Product.Definition.HostBusAdapter.HBA hba = (Product.Definition.HostBusAdapter.HBA)p;
            if (hba.HbaType.ToString().Equals(this.hbaType))
            {
                return 0;
            }
            else
                return -1;
        }
    }

    /// <summary>
    /// Filtering wrt NetworkConnectionProtocl.
    /// </summary>
    public class NetworkConnectorComparator : Lannoria.Product.Query.IComparator
    {
        /// <summary>
        /// Protocol name that at least one of the device's connector definitions must carry.
        /// </summary>
        private string connectionType;
        public NetworkConnectorComparator(string connectionType)
        {
            this.connectionType = connectionType;
        }

        /// <summary>
        /// Scans network.ConnectionType.Defs in order and returns 0 at the first connector whose
        /// Protocol equals the stored value. If no connector qualifies, including when the list is
        /// empty, it returns -1.
        /// </summary>
        public int Compare(Device p)
        {
            NetworkDevice network = (NetworkDevice)p;

            foreach (ConnectorDefinition connectorDef in network.ConnectionType.Defs)
            {
                // Skips null entries and entries whose Type is the empty string before reading
                // Protocol. The null check comes first so the later member accesses never run on a
                // null definition.
                if(null != connectorDef && String.Empty != connectorDef.Type && connectorDef.Protocol.Equals(connectionType))
                {
                    return 0;
                }
            }
            return -1;
        }

    }
    #endregion
}

namespace Lannoria.UILogic.Screens.Control.UIState
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;

    /// <summary>
    /// State id for various frames.
    /// </summary>
    [Serializable]
    public class UIState
    {
        /// <summary>
        /// The only piece of state in a UIState. Both Clone and Copy move just this value.
        /// </summary>
        public EnumState state;

        public UIState()
        {
        }

        /// <summary>
        /// Builds a new UIState and assigns it the current state value. The result can then be
        /// changed without touching this instance's field.
        /// </summary>
        public UIState Clone()
        {
            UIState uiclone = new UIState();
            uiclone.state = state;
            return uiclone;
        }

        /// <summary>
        /// Overwrites this instance's state with the one from s. The argument must be non-null,
        /// because s.state is read directly.
        /// </summary>
        public void Copy(UIState s)
        {
            this.state = s.state;
        }
    }

}

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using Lannoria.Collection;
    using Common.Enum;

    #region Shared Section

    /// <summary>
    /// Represents a list of accessories.
    /// </summary>
    public class AccessoryList : Lannoria.Collection.CollectionEventBase
    {
        /// <summary>
        /// Typed list of storage accessories. The event and list behaviour comes from
        /// CollectionEventBase.
        /// </summary>
        public AccessoryList()
            : base()
        {
        }

        /// <summary>
        /// Adding new accessory member in accessory
        /// </summary>
        /// <param name="obj">Strage._Accessory</param>
        public void Add(Storage._Accessory obj)
        {
            if (!this.List.Contains(obj))
            {
                this.List.Add(obj);
            }
        }

        /// <summary>
        /// Insert accessory member at given index
        /// </summary>
        /// <param name="index">int index</param>
        /// <param name="obj">Storage._Accessory accessory</param>
        public void Insert(int index, Storage._Accessory obj)
        {
            this.List.Insert(index, obj);
        }

        /// <summary>
        /// Get index of given accessory
        /// </summary>
        /// <param name="obj">Storage._Accessory</param>
        /// <returns>int index</returns>
        public int IndexOf(Storage._Accessory obj)
        {
            // Returns the position reported by the underlying List. A value that is not in the
            // list gives that list's not-found result.
            return this.List.IndexOf(obj);
        }

        /// <summary>
        /// Remove given accessory from accessories  
        /// </summary>
        /// <param name="obj"></param>
        public void Remove(Storage._Accessory obj)
        {
            this.List.Remove(obj);
        }

        /// <summary>
        /// Get Accessory at index 
        /// </summary>
        /// <param name="index">index for the accessory</param>
        /// <returns>Storage._Accessory accessory</returns>
        public Storage._Accessory this[int index]
        {
            get
            {
                return (Storage._Accessory)this.List[index];
            }
        }

    }

    /// <summary>
    /// This class represents jobSchedule of backup copy for a particular day
    /// </summary>
    public class Day
    {
        /// <summary>
        /// Backup settings for one day of a schedule, kept as text and numbers. The day name itself
        /// is held in _Day and its selection state in DayChecked.
        /// </summary>
        public String BackupType;
        public String StartTime;
        public String EndTime;
        public String WindowDuration;
        public Double PercentChanged;
        public Double Data;

        public String _Day;
        public Boolean DayChecked;

        public Day()
        {
            //By default
        }

        /// <summary>
        /// Copies all eight fields from d into this instance. Every field is a string, double or
        /// bool, so no object is shared with d afterwards.
        /// </summary>
        public void Copy(Day d)
        {
            this.BackupType = d.BackupType;
            this.StartTime = d.StartTime;
            this.EndTime = d.EndTime;
            this.WindowDuration = d.WindowDuration;
            this.PercentChanged = d.PercentChanged;
            this.Data = d.Data;
            this._Day = d._Day;
            this.DayChecked = d.DayChecked;
        }
    }

    /// <summary>
    /// This class represents a list for Days object.
    /// </summary>
    public class DayList : Lannoria.Collection.CollectionEventBase
    {
        /// <summary>
        /// Typed list of Day objects, used by JobSchedule._DailySchedule.
        /// </summary>
        public DayList()
            : base()
        {
        }

        /// <summary>
        /// Add given day in Dayslist
        /// </summary>
        /// <param name="day">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared.Day</param>
        public void Add(Day day)
        {
            if (!this.List.Contains(day))
            {
                this.List.Add(day);
            }
        }

        /// <summary>
        ///  Insert day at given index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, Day value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Get index of given day
        /// </summary>
        /// <param name="value">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Shared.Day</param>
        /// <returns>int index</returns>
        public int IndexOf(Day value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Remove given day from list
        /// </summary>
        /// <param name="value"></param>
        public void Remove(Day value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Returns day at given index
        /// </summary>
        public Day this[int index]
        {
            get
            {
                // Casts the element at the index back to Day.
                return (Day)this.List[index];
            }
        }

    }

    /// <summary>
    /// Base class to contain basic information for the Computers, Media, Networks, Storages.
    /// </summary>
    [Serializable]
    public class DeviceBase
    {
        /// <summary>
        /// Resets every string field to String.Empty. Count starts at 0 and IncludeInBOM at false
        /// through their field initializers.
        /// </summary>
        public DeviceBase()
        {
            Name = String.Empty;
            Model = String.Empty;
            Type = String.Empty;
            Location = String.Empty;
            PartNumber = String.Empty;
            NodeID = String.Empty;
            Behavior = String.Empty;
            Price = String.Empty;
        }
        /// <summary>
        /// The public fields below are what Copy transfers. NodeID is the one field Copy does not
        /// take from the source.
        /// </summary>
        public string Name = String.Empty;
        public string Model = String.Empty;
        public string Type = String.Empty;
        public string Location = String.Empty;
        public string PartNumber = String.Empty;
        public string NodeID = String.Empty;
        public string Behavior = String.Empty;
        public string Price = String.Empty;
        public int Count = 0;
        public bool IncludeInBOM = false;

        /// <summary>
        /// Copy the DeviceBase properties
        /// </summary>
        /// <param name="d">DeviceBase</param>
        public void Copy(DeviceBase d)
        {
            this.Name = d.Name;
            this.Model = d.Model;
            this.Type = d.Type;
            this.Location = d.Location;
            this.PartNumber = d.PartNumber;
            // A new GUID is used here instead of d.NodeID. This keeps two devices from sharing an
            // identifier after one is copied from the other.
            this.NodeID = System.Guid.NewGuid().ToString();
            this.Behavior = d.Behavior;
            this.Price = d.Price;
            this.Count = d.Count;
            this.IncludeInBOM = d.IncludeInBOM;
        }
    }

    /// <summary>
    /// Class to contain Interface functionality.
    /// </summary>
    [Serializable]
    public class Interface
    {
        /// <summary>
        /// Starts with empty type, unit and connector type, and with zero ports and zero bandwidth.
        /// </summary>
        public Interface()
        {
            this.type = String.Empty;
            this.ports = 0;
            this.bandwidth = 0;
            this.unit = String.Empty;
            this.NetworkConnectorType = String.Empty;
        }

        private String type;
        public String Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }


        /// <summary>
        /// Number of ports on the interface. It is a plain int with no range check in the setter.
        /// </summary>
        private int ports;
        public int Ports
        {
            get
            {
                return this.ports;
            }
            set
            {
                this.ports = value;
            }
        }

        /// <summary>
        /// Bandwidth is a float and is stored without any unit conversion; the Unit string carries
        /// the unit alongside it.
        /// </summary>
        private float bandwidth;
        public float Bandwidth
        {
            get
            {
                return this.bandwidth;
            }
            set
            {
                this.bandwidth = value;
            }
        }

        private String unit;
        public String Unit
        {
            get
            {
                return this.unit;
            }
            set
            {
                this.unit = value;
            }
        }
        public String NetworkConnectorType;

        /// <summary>
        /// Copies the four property values and NetworkConnectorType from i. All are strings or
        /// numbers, so nothing is shared with i afterwards.
        /// </summary>
        public void Copy(Interface i)
        {
            this.Type = i.Type;
            this.Ports = i.Ports;
            this.Bandwidth = i.Bandwidth;
            this.Unit = i.Unit;
            this.NetworkConnectorType = i.NetworkConnectorType;
        }
    }

    /// <summary>
    /// Represents a list of Interface object.
    /// </summary>
    [Serializable]
    public class InterfaceList : Lannoria.Collection.CollectionEventBase
    {
        /// <summary>
        /// Typed list of Interface objects. Network uses it to hold the interfaces that belong to a
        /// device.
        /// </summary>
        public InterfaceList()
            : base()
        {
        }

        /// <summary>
        /// Add a new interface
        /// </summary>
        /// <param name="day">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Network.Interface</param>
        public void Add(Interface day)
        {
            if (!this.List.Contains(day))
            {
                this.List.Add(day);
            }
        }

        /// <summary>
        /// Insert interface at given index
        /// </summary>
        /// <param name="index">int index</param>
        /// <param name="value">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Network.Interface</param>
        public void Insert(int index, Interface value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Return the index of given interface
        /// </summary>
        /// <param name="value">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Network.Interface</param>
        /// <returns>int index</returns>
        public int IndexOf(Interface value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Remove given interface
        /// </summary>
        /// <param name="value">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Network.Interface</param>
        public void Remove(Interface value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Return interface at given index.
        /// </summary>
        public Interface this[int index]
        {
            get
            {
                // Casts the element at the index back to Interface.
                return (Interface)this.List[index];
            }
        }

    }

    /// <summary>
    /// This class represents jobSchedule of backup copy
    /// </summary>
    public class JobSchedule
    {
        /// <summary>
        /// Backup job settings: protection level, retention counts, the backup window, the per-day
        /// schedule, the computers and volumes covered, and a NodeID.
        /// </summary>
        public JobSchedule()
        {
        }

        /// <summary>
        /// Nested class _BackupInfo
        /// </summary>
        public class _BackupInfo
        {
            public _BackupInfo()
            {
            }

            /// <summary>
            /// Backup type.
            /// </summary>
            public string Type;
            /// <summary>
            /// Count.
            /// </summary>
            public int Count;

            /// <summary>
            /// Copies Type and Count from b. Both are value-like, so the two objects stay
            /// independent.
            /// </summary>
            public void Copy(_BackupInfo b)
            {
                this.Type = b.Type;
                this.Count = b.Count;
            }
        }

        /// <summary>
        /// Nested class for computer information.
        /// </summary>
        public class _Computer
        {
            public _Computer()
            {
            }

            /// <summary>
            /// Name of the computer.
            /// </summary>
            public string Name;
            /// <summary>
            /// Collections of volumes.
            /// </summary>
            public StringDictionary Volumes = new StringDictionary();

            /// <summary>
            /// Replaces this computer's name and volumes with those of c. The volumes dictionary is
            /// cleared first, then every key/value pair is re-added, so the two computers do not
            /// share a dictionary.
            /// </summary>
            public void Copy(_Computer c)
            {
                this.Name = c.Name;
                this.Volumes.Clear();
                foreach (DictionaryEntry entry in c.Volumes)
                {
                    // Each enumerated DictionaryEntry is cast back to strings. Because the
                    // dictionary was cleared just before, Add cannot meet a key that is already
                    // present.
                    this.Volumes.Add((string)entry.Key, (string)entry.Value);
                }
            }
        }

        public string DataProtection;
        public bool samebackupWindow;
        /// <summary>
        /// Created with the schedule, so Copy can fill it in place rather than replace it.
        /// </summary>
        public _BackupInfo BetweenFullBackup = new _BackupInfo();
        public _BackupInfo PartialsErased = new _BackupInfo();
        public StringCollection Volumes = new StringCollection();
        /// <summary>
        /// Computers are keyed by name. DS_ComputerCollection.Add ignores a second computer with a
        /// key that is already present.
        /// </summary>
        public DS_ComputerCollection Computers = new DS_ComputerCollection();
             
        public string JobScheduleName;

        /// <summary>
        /// Nested class to define window backup schedule.
        /// </summary>
        public class _BackupWindow
        {
            public string Start;
            public string End;
            public string WindowDuration;

            /// <summary>
            /// Sets only Start and End. WindowDuration stays null until it is assigned or copied
            /// in.
            /// </summary>
            public _BackupWindow(string start, string end)
            {
                this.Start = start;
                this.End = end;
            }

            public _BackupWindow()
            {
            }

            /// <summary>
            /// Copies the three strings from bw into this window.
            /// </summary>
            public void Copy(_BackupWindow bw)
            {
                this.Start = bw.Start;
                this.End = bw.End;
                this.WindowDuration = bw.WindowDuration;
            }

            /// <summary>
            /// Writes the window's fields to the trace output between start and end markers, for
            /// debugging.
            /// </summary>
            public void Print()
            {
                Lannoria.Diagnostics.Trace.Write("Class BackupWindow Start*****");
                Lannoria.Diagnostics.Trace.Write("Start " + this.Start);
                Lannoria.Diagnostics.Trace.Write("End " + this.End);
                Lannoria.Diagnostics.Trace.Write("Window Duration " + this.WindowDuration);
                Lannoria.Diagnostics.Trace.Write("Class BackupWindow End***** ");
            }

        }

        private string backupstrategy;
        public String Backupstrategy
        {
            get
            {
                return backupstrategy;
            }
            set
            {
                this.backupstrategy = value;
            }
        }

        /// <summary>
        /// Created up front so that Copy can call backupwindow.Copy on it. The setter can swap it
        /// for another instance, or for null.
        /// </summary>
        private _BackupWindow backupwindow = new _BackupWindow();
        public _BackupWindow Backupwindow
        {
            get
            {
                return backupwindow;
            }
            set
            {
                this.backupwindow = value;
            }
        }

        private int backupSetsKept;
        public int BackupSetsKept
        {
            get
            {
                return backupSetsKept;
            }
            set
            {
                this.backupSetsKept = value;
            }
        }

        private string partialsKept;
        public String PartialsKept
        {
            get
            {
                return partialsKept;
            }
            set
            {
                this.partialsKept = value;
            }
        }

        private String restoreThreshold;
        public String RestoreThreshold
        {
            get
            {
                return restoreThreshold;
            }
            set
            {
                this.restoreThreshold = value;
            }
        }

        private String version;
        public String Version
        {
            get
            {
                return this.version;
            }

            set
            {
                this.version = value;
            }
        }

        /// <summary>
        /// Nested class to store information for day wise backup schedule.
        /// </summary>
        public class _DailySchedule
        {
            public _DailySchedule()
            {
            }

            public DayList Days = new DayList();

            /// <summary>
            /// Clears this schedule's days, then adds a new Day copied from each source day in
            /// order. The loop bound i is the source count read once; j walks from 0 up to that
            /// count. Example: a source with 7 days yields 7 new Day objects whose fields equal the
            /// originals.
            /// </summary>
            public void Copy(_DailySchedule d)
            {
                this.Days.Clear();
                for (int i = d.Days.Count, j = 0; j < i; j++)
                {
                    Day d1 = new Day();
                    d1.Copy(d.Days[j]);
                    this.Days.Add(d1);
                }
            }

            /// <summary>
            /// Prints only the start and end markers. The days themselves are not written.
            /// </summary>
            public void Print()
            {
                Lannoria.Diagnostics.Trace.Write("Class Daily Schedule Start*****");
                Lannoria.Diagnostics.Trace.Write("Class Daily Schedule End*****");
            }

        }

        private String diskController;
        public String DiskController
        {
            get
            {
                return diskController;
            }
            set
            {
                this.diskController = value;
            }
        }

        private bool clusterSupport;
        public bool ClusterSupport
        {
            get
            {
                return this.clusterSupport;
            }
            set
            {
                this.clusterSupport = value;
            }
        }

        /// <summary>
        /// Like the backup window, this object exists from construction so that Copy can fill it in
        /// place.
        /// </summary>
        private _DailySchedule dailySchedule = new _DailySchedule();
        public _DailySchedule DailySchedule
        {
            get
            {
                return dailySchedule;
            }
            set
            {
                this.dailySchedule = value;
            }
        }

        /// <summary>
        /// Copies every setting from j into this schedule. Scalar fields and strings are assigned;
        /// the nested info, window and daily schedule objects are filled through their own Copy
        /// methods; the volume strings and computers are rebuilt. At the end this schedule gets a
        /// new NodeID rather than j's.
        /// </summary>
        public void Copy(JobSchedule j)
        {
            this.DataProtection = j.DataProtection;
            this.samebackupWindow = j.samebackupWindow;
            this.BetweenFullBackup.Copy(j.BetweenFullBackup);
            this.PartialsErased.Copy(j.PartialsErased);

            // The source count is read once, the local collection is cleared, and each source
            // string is re-added in index order. The result keeps the source's order and
            // duplicates.
            int numberOfVolumes = j.Volumes.Count;
            this.Volumes.Clear();
            for (int i = 0; i < numberOfVolumes; i++)
            {
                this.Volumes.Add(j.Volumes[i]);
            }
            this.JobScheduleName = j.JobScheduleName;
            // Each source computer is copied into a new _Computer and added under its Name. If two
            // source computers share a name, only the first one is kept, because Add skips keys
            // that are already present.
            this.Computers.Clear();
            _Computer c;
            foreach (_Computer c1 in j.Computers)
            {
                c = new _Computer();
                c.Copy(c1);
                this.Computers.Add(c.Name, c);
            }
            this.Backupstrategy = j.Backupstrategy;
            // Copies through the private field into the existing window object. The receiver keeps
            // its own _BackupWindow instance, and j's window must be non-null.
            this.backupwindow.Copy(j.backupwindow);
            this.BackupSetsKept = j.BackupSetsKept;
            this.PartialsKept = j.PartialsKept;
            this.RestoreThreshold = j.RestoreThreshold;
            this.Version = j.Version;
            this.DiskController = j.DiskController;
            this.ClusterSupport = j.ClusterSupport;
            // Rebuilds this schedule's Day list from j's, so the two schedules do not share Day
            // objects.
            this.DailySchedule.Copy(j.DailySchedule);
            // A fresh GUID gives the copied schedule its own identity, just as DeviceBase.Copy
            // does for devices.
            this.NodeID = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Writes the window, version, disk controller, cluster flag and daily schedule markers to
        /// the trace output.
        /// </summary>
        public void Print()
        {
            Lannoria.Diagnostics.Trace.Write("Class Schedule Info Start*****");
            this.backupwindow.Print();
            // A restoreThreshold that has never been set prints as an empty string.
            Lannoria.Diagnostics.Trace.Write("Restore Threshold " + this.restoreThreshold);
            Lannoria.Diagnostics.Trace.Write("Version " + this.version);
            Lannoria.Diagnostics.Trace.Write("Disk Controller " + this.diskController);
            Lannoria.Diagnostics.Trace.Write("Cluster Support " + this.clusterSupport.ToString());
            this.dailySchedule.Print();
            Lannoria.Diagnostics.Trace.Write("Class Schedule Info End***** " + string.Empty);
        }

        /// <summary>
        /// Identifier of this schedule node. Copy replaces it with a new GUID.
        /// </summary>
        public string NodeID;

    }

    /// <summary>
    /// Represents a list of computers
    /// </summary>
    public class DS_ComputerCollection : Lannoria.Collection.DictionaryEventBase
    {
        public DS_ComputerCollection()
            : base()
        {
        }

        /// <summary>
        /// Stores the computer only when the key is not already present. A second Add with the same
        /// key leaves the first computer in place.
        /// </summary>
        public void Add(string key, JobSchedule._Computer computer)
        {
            if (!this.Dictionary.Contains(key))
            {
                this.Dictionary.Add(key, computer);
            }
        }

        public void Remove(string key)
        {
            this.Dictionary.Remove(key);
        }

        public bool Contains(string key)
        {
            return this.Dictionary.Contains(key);
        }

        /// <summary>
        /// Read-only lookup that casts the stored value back to _Computer. There is no setter, so
        /// entries change only through Add and Remove.
        /// </summary>
        public JobSchedule._Computer this[string key]
        {
            get
            {
                return (JobSchedule._Computer)this.Dictionary[key];
            }
        }
    }

    /// <summary>
    /// Represents a list of jobSchedules
    /// </summary>
    public class JobScheduleList : Lannoria.Collection.DictionaryEventBase
    {
        public JobScheduleList()
            : base()
        {
        }

        /// <summary>
        /// Unlike Add, the setter writes straight to the underlying dictionary. It replaces an
        /// existing entry and performs no null checks.
        /// </summary>
        public JobSchedule this[string key]
        {
            get 
            {
                return (JobSchedule)this.Dictionary[key];
            }
            set
            {
                this.Dictionary[key] = value;
            }
        }

        /// <summary>
        /// Ignores the call when the key or the schedule is null, or when the key is already
        /// present. Use the indexer to overwrite an entry.
        /// </summary>
        public void Add(string key, JobSchedule obj)
        {
            if (key != null && obj != null && !this.Dictionary.Contains(key))
            {
                this.Dictionary.Add(key, obj);
            }
        }

        public void Remove(string key)
        {
            this.Dictionary.Remove(key);
        }

        public bool Contains(string key)
        {
            return this.Dictionary.Contains(key);
        }
    }

    /// <summary>
    /// This is class to store information about the media
    /// </summary>
    public class Media : DeviceBase
    {
        /// <summary>
        /// Identifier of the connection this media belongs to. Copy carries it over unchanged.
        /// </summary>
        public string ConnectionID;

        /// <summary>
        /// Accepts a name, type and count.
        /// </summary>
        public Media(string name, string type, int count)
        {
        }

        public Media()
        {
            //By Default
        }
        /// <summary>
        /// Copy the Media properties
        /// </summary>
        /// <param name="m">Media</param>
        public void Copy(Media m)
        {
            base.Copy(m);
            this.ConnectionID = m.ConnectionID;
        }
    }

    /// <summary>
    /// Represents a list of Media object
    /// </summary>
    public class MediaList : Lannoria.Collection.CollectionEventBase
    {
        public MediaList()
            : base()
        {
        }

        /// <summary>
        /// Add a media for the list 
        /// </summary>
        /// <param name="media">Media</param>
        public void Add(Media media)
        {
            if (!this.List.Contains(media))
            {
                this.List.Add(media);
            }
        }
        /// <summary>
        /// Insert the given media at given index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        public void Insert(int index, Media value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Get the index of given media.
        /// </summary>
        /// <param name="value">Media</param>
        /// <returns>int index</returns>
        public int IndexOf(Media value)
        {
            return this.List.IndexOf(value);
        }
        /// <summary>
        /// Remove a media from the list
        /// </summary>
        /// <param name="value">Media</param>
        public void Remove(Media value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Returns a media object at given index
        /// </summary>
        public Media this[int index]
        {
            get
            {
                // Casts the element at the index back to Media.
                return (Media)this.List[index];
            }
        }

    }

    /// <summary>
    /// This is class to store information about the Network.
    /// </summary>
    [Serializable]
    public class Network : DeviceBase
    {
        /// <summary>
        /// The parameterless constructor runs first, so the default interface is added. Name,
        /// model, behaviour and nodeID are then stored.
        /// </summary>
        public Network(string name, string model, string behaviour, string nodeID)
            : this()
        {
            this.Name = name;
            this.Model = model;
            this.Behavior = behaviour;
            this.NodeID = nodeID;
        }

        /// <summary>
        /// Every new Network starts with one default Interface in InterfaceList, and with empty
        /// NetworkType and NetworkDeviceType.
        /// </summary>
        public Network()
        {
            // By Default
            Interface i = new Interface();
            this.InterfaceList.Add(i);
            NetworkType = String.Empty;
            NetworkDeviceType = String.Empty;
        }

        private string version;
        public String Version
        {
            get
            {
                return version;
            }
            set
            {
                this.version = value;
            }
        }
        public string NetworkType;
        public string NetworkDeviceType;

        /// <summary>
        /// Connector identifiers as strings. The property setter can replace the whole collection,
        /// while Copy refills the current one.
        /// </summary>
        private StringCollection connectorIDList = new StringCollection();
        public StringCollection ConnectorIDlist
        {
            get
            {
                return connectorIDList;
            }
            set
            {
                this.connectorIDList = value;
            }
        }

        /// <summary>
        /// Filled with one default Interface by the constructor.
        /// </summary>
        public InterfaceList InterfaceList = new InterfaceList();

        /// <summary>
        /// Copy the Network properties
        /// </summary>
        /// <param name="n">Network</param>
        public void Copy(Network n)
        {
            base.Copy(n);
            this.Version = n.Version;
            // The count is read first, the list is cleared, and each id is re-added by index, so
            // order and duplicates are kept.
            int num = n.ConnectorIDlist.Count;
            this.ConnectorIDlist.Clear();
            for (int i = 0; i < num; i++)
            {
                this.ConnectorIDlist.Add(n.ConnectorIDlist[i]);
            }

            // Copy the Interfaces
            this.InterfaceList.Clear();
            Interface _interface;
            // Each source interface is copied into a new object, so later changes to one network's
            // interfaces do not reach the other.
            foreach (Interface currInterface in n.InterfaceList)
            {
                _interface = new Interface();
                _interface.Copy(currInterface);
                this.InterfaceList.Add(_interface);
            }
            this.NetworkType = n.NetworkType;
            this.NetworkDeviceType = n.NetworkDeviceType;
        }

        /// <summary>
        /// For debugging
        /// </summary>
        public void Print()
        {
            Lannoria.Diagnostics.Trace.Write("Class Network Start*****");
            Lannoria.Diagnostics.Trace.Write("Behaviour" + this.Behavior);
            Lannoria.Diagnostics.Trace.Write("Model " + this.Model);
            Lannoria.Diagnostics.Trace.Write("Name " + this.Name);
            Lannoria.Diagnostics.Trace.Write("Version " + this.version);
            Lannoria.Diagnostics.Trace.Write("Type " + this.Type);
            Lannoria.Diagnostics.Trace.Write("Node ID " + this.NodeID);
            Lannoria.Diagnostics.Trace.Write("Class Network End***** " + string.Empty);
        }
    }
    /// <summary>
    /// This class represents Storage.
    /// </summary>
    public class Storage : DeviceBase
    {
        // Storage Types
        public enum StorageType
        {
            /// <summary>
            /// DiskArray type.
            /// </summary>
            DiskArray,
            /// <summary>
            /// TapeAutomation type.
            /// </summary>
            TapeAutomation,
            /// <summary>
            /// TapeAutoloader type.
            /// </summary>
            TapeAutoloader,
            /// <summary>
            /// Tapedrive type.
            /// </summary>
            TapeDrive
        }


        /// <summary>
        /// The constructor puts one default Volume here, so a new Storage has one volume before
        /// anything else is added.
        /// </summary>
        public VolumeList Volumes = new VolumeList();

        /// <summary>
        /// Sets empty disk configuration and media type, zero counts and bandwidth, and sharing
        /// off. It also adds one blank Volume to Volumes.
        /// </summary>
        public Storage()
        {
            // By Default
            this.DiskConfiguration = String.Empty;
            this.DiskSharedByComputer = false;
            this.MaxCartridge = 0;
            this.MediaType = String.Empty;
            this.TapeDriveCount = 0;
            this.AverageBandwidth = 0;
            Volume v = new Volume();
            this.Volumes.Add(v);
        }

        #region Properties
        /// <summary>
        /// Storage capacity as a double, with no unit stored alongside it.
        /// </summary>
        public double Capacity;
        public string DiskConfiguration;

        public bool DiskSharedByComputer;

        /// <summary>
        /// Media held by this storage. Copy refills the existing list rather than replacing it.
        /// </summary>
        private MediaList mediaList = new MediaList();
        public MediaList Medialist
        {
            get
            {
                return mediaList;
            }
            set
            {
                this.mediaList = value;
            }
        }

        public int MaxCartridge;
        public String MediaType;

        /// <summary>
        /// Drive names as plain strings. Copy re-adds them one by one.
        /// </summary>
        private StringCollection driveList = new StringCollection();
        public StringCollection Drivelist
        {
            get
            {
                return driveList;
            }
            set
            {
                this.driveList = value;
            }
        }

        /// <summary>
        /// Accessories kept through AccessoryList, whose Add skips an accessory already present.
        /// </summary>
        private AccessoryList accessories = new AccessoryList();
        public AccessoryList Accessories
        {
            get
            {
                return accessories;
            }
            set
            {
                this.accessories = value;
            }
        }

        public int TapeDriveCount;

        /// <summary>
        /// Kinds of volume.
        /// </summary>
        public enum VolumeType
        {
            /// <summary>
            /// Shared storage volume
            /// </summary>
            SharedStorage,
            /// <summary>
            /// JBOD type of volume
            /// </summary>
            JBOD,
            /// <summary>
            /// Server volume.
            /// </summary>
            Server
        }



        /// <summary>
        /// Created with the storage so that Copy can fill it in place through Interface.Copy.
        /// </summary>
        public Interface Interface = new Interface();

        public int AverageBandwidth;
        #endregion

        /// <summary>
        /// Copy the Storage
        /// </summary>
        /// <param name="s">Storage</param>
        public void Copy(Storage s)
        {
            // The base copy gives this storage a new NodeID. Capacity is copied from the source.
            base.Copy(s);
            this.Capacity = s.Capacity;
            // Volumes are rebuilt from the source, each as a new Volume through Volume.Copy, which
            // also gives it a new NodeID. The constructor's default volume is cleared away, so the
            // count ends up equal to the source's.
            int num = s.Volumes.Count;
            this.Volumes.Clear();
            for (int i = 0; i < num; i++)
            {
                Volume v = new Volume();
                v.Copy(s.Volumes[i]);
                this.Volumes.Add(v);
            }

            // Each source media becomes a new Media with its own NodeID, added in the same order.
            num = s.Medialist.Count;
            this.Medialist.Clear();
            for (int i = 0; i < num; i++)
            {
                Media m = new Media();
                m.Copy(s.Medialist[i]);
                this.Medialist.Add(m);
            }

            // Drive names are strings and are re-added directly by index.
            num = s.Drivelist.Count;
            this.Drivelist.Clear();
            for (int i = 0; i < num; i++)
            {
                this.Drivelist.Add(s.Drivelist[i]);
            }
            
            // Each accessory is copied into a new _Accessory object, so the two storages never
            // share accessory instances.
            num = s.Accessories.Count;
            this.Accessories.Clear();
            for (int i = 0; i < num; i++)
            {
                _Accessory a = new _Accessory();
                a.Copy(s.Accessories[i]);
                this.Accessories.Add(a);
            }
            
            this.DiskConfiguration = s.DiskConfiguration;
            this.DiskSharedByComputer = s.DiskSharedByComputer;
            this.MaxCartridge = s.MaxCartridge;
            this.MediaType = s.MediaType;
            this.TapeDriveCount = s.TapeDriveCount;
            // Copies into the existing Interface object rather than taking the source's instance.
            this.Interface.Copy(s.Interface);
            this.AverageBandwidth = s.AverageBandwidth;
        }

        /// <summary>
        /// Writes the node id, behaviour, type and name between markers in the trace output.
        /// </summary>
        public void Print()
        {
            Lannoria.Diagnostics.Trace.Write("Class Storage Start***** " + string.Empty);
            Lannoria.Diagnostics.Trace.Write("Node ID " + this.NodeID);
            Lannoria.Diagnostics.Trace.Write("Behaviour " + this.Behavior);
            Lannoria.Diagnostics.Trace.Write("Type " + this.Type);
            Lannoria.Diagnostics.Trace.Write("Name " + this.Name);
            Lannoria.Diagnostics.Trace.Write("Class Storage End***** " + string.Empty);
        }

        /// <summary>
        /// Nested class for accessory.
        /// </summary>
        public class _Accessory
        {
            /// <summary>
            /// Starts with empty strings and zero price and quantity, so the string properties are
            /// never null on a new accessory.
            /// </summary>
            public _Accessory()
            {
                this.name = String.Empty;
                this.description = String.Empty;
                this.partnumber = String.Empty;
                this.price = 0;
                this.quantity = 0;
            }

            private string name;
            /// <summary>
            /// Name of the accessory.
            /// </summary>
            public string Name
            {
                get { return name; }
                set { name = value; }
            }

            private string description;
            /// <summary>
            /// Description of the accessory.
            /// </summary>
            public string Description
            {
                get { return description; }
                set { description = value; }
            }

            private string partnumber;
            /// <summary>
            /// Part number of the accessory.
            /// </summary>
            public string Partnumber
            {
                get { return partnumber; }
                set { partnumber = value; }
            }

            private float price;
            /// <summary>
            /// Price of the accessory.
            /// </summary>
            public float Price
            {
                get { return price; }
                set { price = value; }
            }

            private int quantity;
            /// <summary>
            /// Quantity of the accessory.
            /// </summary>
            public int Quantity
            {
                get { return quantity; }
                set { quantity = value; }
            }

            /// <summary>
            /// Copies the five properties from a. All are strings or numbers, so the two
            /// accessories share no object.
            /// </summary>
            public void Copy(_Accessory a)
            {
                this.Name = a.Name;
                this.Description = a.Description;
                this.Partnumber = a.Partnumber;
                this.Price = a.Price;
                this.Quantity = a.Quantity;
            }
        }
    }

    /// <summary>
    /// Represents the list of Storage objects
    /// </summary>
    public class StorageList : Lannoria.Collection.DictionaryEventBase
    {
        public StorageList()
            : base()
        {
        }

        /// <summary>
        /// The setter replaces or adds an entry without the null and duplicate checks that Add
        /// performs.
        /// </summary>
        public Storage this[string key]
        {
            get
            {
                return (Storage)this.Dictionary[key];
            }
            set
            {
                this.Dictionary[key] = value;
            }
        }

        /// <summary>
        /// Does nothing when the key or the storage is null, or when the key is already present.
        /// </summary>
        public void Add(string key, Storage obj)
        {
            if (key != null && obj != null && !this.Dictionary.Contains(key))
            {
                this.Dictionary.Add(key, obj);
            }
        }

        public void Remove(string key)
        {
            this.Dictionary.Remove(key);
        }

        public bool Contains(string key)
        {
            return this.Dictionary.Contains(key);
        }
    }

    /// <summary>
    /// This is class to store information about the storage volume.
    /// </summary>
    public class Volume
    {
        public Volume()
        {}

        /// <summary>
        /// The public fields model and name back the Model and Name properties, so a write through
        /// either the field or the property changes the same value.
        /// </summary>
        public String model;
        public String Model
        {
            get
            {
                return model;
            }
            set
            {
                this.model = value;
            }
        }

        public string name;
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                this.name = value;
            }
        }

        private float capacity;
        public float Capacity
        {
            get
            {
                return capacity;
            }
            set
            {
                this.capacity = value;
            }
        }

        private String volumeType;
        public String VolumeType
        {
            get
            {
                return volumeType;
            }
            set
            {
                this.volumeType = value;
            }
        }

        public String TechType;
        /// <summary>
        /// Names of associated items. Copy re-adds them as strings into this volume's own
        /// collection.
        /// </summary>
        public StringCollection Association = new StringCollection();
        public int AnnualGrowth;
        public string Workload;
        public bool DiskShared;

        public float annualgrowth;


        /// <summary>
        /// Copy the Volume
        /// </summary>
        /// <param name="v">Volume</param>
        public void Copy(Volume v)
        {
            this.Capacity = v.Capacity;
            this.VolumeType = v.VolumeType;
            this.TechType = v.TechType;
            this.Name = v.Name;
            this.Model = v.Model;
            this.AnnualGrowth = v.AnnualGrowth;
            this.Workload = v.Workload;
            this.DiskShared = v.DiskShared;
            int num = v.Association.Count;
            this.Association.Clear();
            for (int i = 0; i < num; i++)
            {
                this.Association.Add(v.Association[i]);
            }
            this.AnnualGrowth = v.AnnualGrowth;
            this.NodeID = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// For debugging
        /// </summary>
        public void Print()
        {
            // Writes the volume's model, name, capacity and type to the trace output, reading the
            // backing fields directly.
            Lannoria.Diagnostics.Trace.Write("Class Volume Start*****");
            Lannoria.Diagnostics.Trace.Write("Model " + this.model);
            Lannoria.Diagnostics.Trace.Write("Name " + this.name);
            Lannoria.Diagnostics.Trace.Write("Capacity " + this.capacity.ToString());
            Lannoria.Diagnostics.Trace.Write("Volume Type " + this.volumeType);
            Lannoria.Diagnostics.Trace.Write("Class Volume End*****");
        }

        /// <summary>
        /// Identifier of this volume. Copy replaces it with a new GUID rather than taking v's.
        /// </summary>
        public string NodeID;
    }

    /// <summary>
    /// Represents a list of Volume object.
    /// </summary>
    public class VolumeList : Lannoria.Collection.CollectionEventBase
    {
        public VolumeList()
            : base()
        {
        }
        /// <summary>
        /// Add a new volume to the collection
        /// </summary>
        /// <param name="volume">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Storage.Volume</param>
        public void Add(Volume volume)
        {
            if (!this.List.Contains(volume))
            {
                this.List.Add(volume);
            }
        }

        /// <summary>
        /// Insert a new voulme at given index
        /// </summary>
        /// <param name="index">int index</param>
        /// <param name="value">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Storage.Volume</param>
        public void Insert(int index, Volume value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Get the index of a volume
        /// </summary>
        /// <param name="value">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Storage.Volume</param>
        /// <returns></returns>
        public int IndexOf(Volume value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Remove a volume from the collection
        /// </summary>
        /// <param name="value">Lannoria.UILogic.Screens.Control.UIData.ComplexData.Storage.Volume</param>
        public void Remove(Volume value)
        {
            this.List.Remove(value);
        }

        /// <summary>
        /// Gets the volume at the given index.
        /// </summary>
        public Volume this[int index]
        {
            get
            {
                // Casts the element at the index back to Volume.
                return (Volume)this.List[index];
            }
        }
    }
    #endregion
}

namespace Lannoria.UILogic.Screens.Control.UIData.ComplexData
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;

    /// <summary>
    /// This is class to store common information.
    /// </summary>
    [Serializable]
    public class BaseInfo
    {
        /// <summary>
        /// Node id, parent node id and selection flag shared by the audit and BOM rows. All three
        /// are plain pass-through properties.
        /// </summary>
        public BaseInfo()
        { }

        private string nodeId;
        /// <summary>
        /// unique id of the label
        /// </summary>
        public string NodeId
        {
            get { return this.nodeId; }
            set { this.nodeId = value; }
        }

        /// <summary>
        /// Id of the parent node. Nothing in this class checks that it refers to an existing node.
        /// </summary>
        private string parentnodeId;
        public string ParentNodeId
        {
            get { return this.parentnodeId; }
            set { this.parentnodeId = value; }
        }

        private bool isselected;
        public bool IsSelected
        {
            get { return this.isselected; }
            set { this.isselected = value; }
        }
    }

    /// <summary>
    /// This is class to store audit information
    /// </summary>
    public class AuditInfo : BaseInfo
    {
        public AuditInfo()
        { }

        private int compnum;
        public int CompNum
        {
            get
            {
                return this.compnum;
            }
            set
            {
                this.compnum = value;
            }
        }

        private string type;
        public string Type
        {
            get
            {
                return this.type;
            }
            set
            {
                this.type = value;
            }
        }

        private int maxports;
        public int MaxPorts
        {
            get
            {
                return this.maxports;
            }
            set
            {
                this.maxports = value;
            }
        }

        private int availableports;
        public int AvailablePorts
        {
            get
            {
                return this.availableports;
            }
            set
            {
                this.availableports = value;
            }
        }

        private int maxdrives;
        public int MaxDrives
        {
            get
            {
                return this.maxdrives;
            }
            set
            {
                this.maxdrives = value;
            }
        }

        private int availabledrives;
        public int AvailableDrives
        {
            get
            {
                return this.availabledrives;
            }
            set
            {
                this.availabledrives = value;
            }
        }

        private int tapesassigned;
        public int TapesAssigned
        {
            get
            {
                return this.tapesassigned;
            }
            set
            {
                this.tapesassigned = value;
            }
        }

        /// <summary>
        /// An int percentage with no range check, so values below 0 or above 100 are stored as they
        /// are.
        /// </summary>
        private int percentusage;
        public int PercentUsage
        {
            get
            {
                return this.percentusage;
            }
            set
            {
                this.percentusage = value;
            }
        }
    }

    /// <summary>
    /// Maintains the list of AuditInfo
    /// </summary>
    [Serializable]
    public class AuditInfoList : CollectionBase
    {
        public AuditInfoList()
        { }

        /// <summary>
        /// Read-only indexer that casts the element back to AuditInfo. An index out of range fails
        /// in the base list.
        /// </summary>
        public AuditInfo this[int index]
        {
            get
            {
                return (AuditInfo)base.List[index];
            }
        }

        /// <summary>
        /// Adds an AuditInfo object in list
        /// </summary>
        public void Add(AuditInfo audit)
        {
            if (!this.List.Contains(audit))
            {
                this.List.Add(audit);
            }
        }

        /// <summary>
        /// Inserts AuditInfo object at index
        /// </summary>
        public void Insert(int index, AuditInfo value)
        {
            this.List.Insert(index, value);
        }

        /// <summary>
        /// Returns index for given AuditInfo object.
        /// </summary>
        public int IndexOf(AuditInfo value)
        {
            return this.List.IndexOf(value);
        }

        /// <summary>
        /// Removes AuditInfo object from list.
        /// </summary>
        public void Remove(AuditInfo value)
        {
            this.List.Remove(value);
        }
    }

    /// <summary>
    /// Represents the backup sechdeule information.
    /// </summary>
    [Serializable]
    public class BackupScheduleInfo
    {
        // Represents the days and associated time.
        [Serializable]
        public class _DayTime
        {
            /// <summary>
            /// Represents the day checked or not.
            /// </summary>
            public bool Checked = false;
            /// <summary>
            /// Represents the StartTime in backup sechdeule for the day.
            /// </summary>
            public String StartTime = String.Empty;
            /// <summary>
            /// Represents the type of backup scheduled for day.
            /// </summary>
            public int Type = 0;

            /// <summary>
            /// A new day starts unchecked with a start time of "18:00". Type keeps its initializer
            /// value of 0.
            /// </summary>
            public _DayTime()
            {
                this.Checked = false;
                this.StartTime = "18:00";
            }
        }

        /// <summary>
        /// Represnets seven days of a week (Sunday-Saturday) and their details information.
        /// </summary>
        public _DayTime[] DayTimes;
        /// <summary>
        /// Represents desired backup start time.
        /// </summary>
        public string desiredStartTime;
        /// <summary>
        /// Represents desired end time.
        /// </summary>
        public string desiredEndTime;
        /// <summary>
        /// Represents duration.
        /// </summary>
        public string WindowDuration;

        /// <summary>
        /// The type is held as an enum, while the public BackupType property reads and writes it as
        /// text.
        /// </summary>
        private Lannoria.Common.Enum.EnumBackupType backupType;
        /// <summary>
        /// The getter returns the enum name. The setter maps only the exact text of the Full name
        /// to Full, using ordinal, case-sensitive Equals; any other value becomes Differential.
        /// Example: "Full" stores Full, while "full", "Incremental" or null all store Differential.
        /// </summary>
        public String BackupType
        {
            get
            {
                return this.backupType.ToString();
            }
            set
            {
                if (Lannoria.Common.Enum.EnumBackupType.Full.ToString().Equals(value))
                {
                    this.backupType = Lannoria.Common.Enum.EnumBackupType.Full;
                }
                else
                {
                    this.backupType = Lannoria.Common.Enum.EnumBackupType.Differential;
                }
            }
        }

        /// <summary>
        /// Options offered to the user. Items holds the display text and DataArray the enum values,
        /// added in the same order.
        /// </summary>
        public DropDownList drpdwnLstData;

        /// <summary>
        /// Builds the seven day entries, leaves only index 0 checked, sets the desired start time
        /// to "18:00" and the backup type to Full, and loads the two choices into the dropdown
        /// data.
        /// </summary>
        public BackupScheduleInfo()
        {
            //Initialize day time array and default values.
            this.DayTimes = new _DayTime[7];
            this.desiredStartTime = String.Empty;
            this.desiredEndTime = String.Empty;
            this.WindowDuration = String.Empty;
            this.backupType = Lannoria.Common.Enum.EnumBackupType.Full;
            this.drpdwnLstData = new DropDownList();

            // Each slot gets its own _DayTime, so changing one day never changes another.
            for (int i = 0; i < this.DayTimes.Length; i++)
            {
                this.DayTimes[i] = new _DayTime();
            }

            //Default values for BackupScheduleInfo class
            DayTimes[0].Checked = true;

            // Replaces the empty value assigned a few lines above, so the default desired start
            // time is "18:00".
            this.desiredStartTime = "18:00";

            // Full is added before Differential in both Items and DataArray, so position 0 holds
            // Full in both lists and position 1 holds Differential, letting a selected index map
            // to its enum value.
            this.drpdwnLstData.Items.Add(Lannoria.Common.Enum.EnumBackupType.Full.ToString());
            this.drpdwnLstData.Items.Add(Lannoria.Common.Enum.EnumBackupType.Differential.ToString());

            this.drpdwnLstData.DataArray.Add(Lannoria.Common.Enum.EnumBackupType.Full);
            this.drpdwnLstData.DataArray.Add(Lannoria.Common.Enum.EnumBackupType.Differential);
        }
    }

    /// <summary>
    /// This is class to store information BOM, used for PO. 
    /// </summary>
    [Serializable]
    public class BOMInfo : BaseInfo
    {
        public BOMInfo()
        { }

        private bool bomtype;
        public bool BOMType
        {
            get
            {
                return this.bomtype;
            }
            set
            {
                this.bomtype = value;
            }
        }

        private string partnumber;
        public string PartNumber
        {
            get
            {
                return this.partnumber;
            }
            set
            {
                this.partnumber = value;
            }
        }

        private string description;
        public string Description
        {
            get
            {
                return this.description;
            }
            set
            {
                this.description = value;
            }
        }

        private int quantity;
        public int Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }

        /// <summary>
        /// Unit price as a float. Nothing here multiplies it by Quantity or checks its range.
        /// </summary>
        private float price;
        public float Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }
    }
}
