/*
 * Describes computer hardware as serializable value holders: hard-disk limits, HBA tape
 * connections, processor and RAM specs, a system board with buses, slots and connectors, and a
 * ComputerDevice hierarchy. The nested _ComputerType groups the OS list, power supply, system
 * board, drives and performance. The types nest by composition: a ComputerDevice owns one
 * SystemBoard, which owns one Processor, one RAM and the bus and connector collections. All of
 * these are created by field initialisers, so none starts null. Print methods write values to
 * System.Diagnostics trace, and containers call Print on what they hold.
 */
using System;
using System.Collections.Specialized;
using System.Xml.Serialization;
using Lannoria.Common;


namespace Lannoria.Product.Definition.Computer
{
    	[Serializable()]
    public class HardDisk
    {
        private int maximumDrives;
        /// <summary>
        /// Public string lists that callers or the serializer fill directly; Print writes each
        /// entry on its own trace line.
        /// </summary>
        public StringCollection arrSupportedDrives = new StringCollection();
        public StringCollection arrRAID = new StringCollection();

        public HardDisk()
        {
            maximumDrives = 0;
        }

        public int MaximumDrives
        {
            set { maximumDrives = value; }
            get { return maximumDrives; }
        }

        public void Print()
        {
            // Trace.Write(message, category) prints the category as a prefix. The header line
            // therefore has an empty category, and each value line below carries its label as the
            // category.
            System.Diagnostics.Trace.Write("Class Hard disk", string.Empty);
            System.Diagnostics.Trace.Write(maximumDrives.ToString(), "Max drives");
            for (int i = 0; i < arrSupportedDrives.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrSupportedDrives[i], "Supported drives");
            }
            for (int i = 0; i < arrRAID.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrRAID[i], "RAID drives");
            }
        }



    }

    /// <summary>
    /// Contains description of the tape drive connections for HBA's
    /// </summary>
    [Serializable()]
    public class HBAConnection
    {
        private string connector;
        private string gender;
        public HBAConnection()
        {
            connector = string.Empty;
            gender = string.Empty;
        }

        public string Connector
        {
            set { connector = value; }
            get { return connector; }
        }

        public string Gender
        {
            set { gender = value; }
            get { return gender; }
        }

        public void Print()
        {
            System.Diagnostics.Trace.Write("Class HBA connection", string.Empty);
            System.Diagnostics.Trace.Write(connector, "Connector");
            System.Diagnostics.Trace.Write(gender, "Gender");
        }

    }//End of HBAConnection class

    /// <summary>
    /// Processor card knowledge base
    /// </summary>
    [Serializable()]
    public class Processor : Device
    {
        private string type;
        private float clock;
        private string units;

        public Processor()
        {
            type = string.Empty;
            clock = 0;
            units = string.Empty;
        }

        public string Type
        {
            set { type = value; }
            get { return type; }
        }


        public float Clock
        {
            set { clock = value; }
            get { return clock; }
        }

        public string Units
        {
            set { units = value; }
            get { return units; }
        }



        /// <summary>
        /// Declared without override, so it hides the inherited Print: a call through a Device
        /// reference runs the base version, and this method does not call base.Print itself.
        /// </summary>
        public void Print()
        {
            System.Diagnostics.Trace.Write("Class Processor", string.Empty);
            System.Diagnostics.Trace.Write(type, "Type");
            System.Diagnostics.Trace.Write(clock.ToString(), "Clock");
            System.Diagnostics.Trace.Write(units, "Units");
        }
    }

    [Serializable()]
    public class RAM : Device
    {
        private float memorySize;
        private string units;

        public RAM()
        {
            memorySize = 0;
            units = string.Empty;
        }


        public float MemorySize
        {
            set { memorySize = value; }
            get { return memorySize; }
        }

        public string Units
        {
            set { units = value; }
            get { return units; }
        }


        public void Print()
        {
            System.Diagnostics.Trace.Write("Class RAM", string.Empty);
            System.Diagnostics.Trace.Write(memorySize.ToString(), "Memory Size");
            System.Diagnostics.Trace.Write(units, "Units");
        }
    }

    /// <summary>
    /// System board for a computer device
    /// </summary>
    [Serializable()]
    public class SystemBoard
    {
        /// <summary>
        /// Initialised in place so a new board has empty collections and default Processor and RAM
        /// objects rather than nulls. The Processor and RAM setters replace these whole objects.
        /// </summary>
        public Lannoria.Product.Collection.SystemBusTypeCollection arrSystemBusList = new Lannoria.Product.Collection.SystemBusTypeCollection();
        public StringCollection arrRAIDController = new StringCollection();
        private Processor processor = new Processor();
        private RAM ram = new RAM();
        public Lannoria.Product.Collection.ConnectionTypeCollection arrOnBoardExternalConnector = new Lannoria.Product.Collection.ConnectionTypeCollection();
        public Lannoria.Product.Collection.ConnectionTypeCollection arrOnBoardInternalConnector = new Lannoria.Product.Collection.ConnectionTypeCollection();		                

        public SystemBoard()
        {

        }
        public Processor Processor
        {
            set { processor = value; }
            get { return processor; }
        }


        public RAM RAM
        {
            set { ram = value; }
            get { return ram; }
        }

        /// <summary>
        /// Order of output is the buses (each through its own Print), the RAID controller names,
        /// the processor, the RAM, then the external connectors.
        /// </summary>
        public void Print()
        {
            System.Diagnostics.Trace.Write("Class System Board", string.Empty);
            for (int i = 0; i < arrSystemBusList.Count; i++)
            {
                arrSystemBusList[i].Print();
            }
            for (int i = 0; i < arrRAIDController.Count; i++)
            {
                System.Diagnostics.Trace.Write(arrRAIDController[i], "System Bus List");
            }
            processor.Print();
            ram.Print();
            for (int i = 0; i < arrOnBoardExternalConnector.Count; i++)
            {
                arrOnBoardExternalConnector[i].Print();
            }
        }


    }//End of System board Class

    [Serializable()]
    public class SystemBoardConnector
    {
        /// <summary>
        /// Created once and exposed without a setter, so callers change its contents in place
        /// rather than swapping in another instance.
        /// </summary>
        private ConnectionType connectionType = new ConnectionType();
        public SystemBoardConnector()
        {

        }
        public ConnectionType ConnectionType
        {
            get { return connectionType; }
        }


    }

    [Serializable()]
    public class SystemBusType
    {
        private int maxSlots;
        /// <summary>
        /// Print walks this map with foreach, taking each element as an ExpansionSlot and tracing
        /// it through its own Print.
        /// </summary>
        public Lannoria.Product.Collection.ExpansionSlotMap arrExpansionSlot = new Lannoria.Product.Collection.ExpansionSlotMap();

        public SystemBusType()
        {
            maxSlots = 0;
        }
        public int MaxSlots
        {
            set { maxSlots = value; }
            get { return maxSlots; }
        }

        public void Print()
        {
            System.Diagnostics.Trace.Write("System Bus Type", string.Empty);
            // Uses the Trace.Write(object, string) overload, so the int is boxed and written
            // through its ToString.
            System.Diagnostics.Trace.Write(maxSlots, "Max slots");

            foreach (ExpansionSlot e in arrExpansionSlot)
            {
                e.Print();
            }
        }
    }

    /// <summary>
    ///  note:  internal connector is on the system board, external connections are 
    ///     local connections available to external devices.
    /// </summary>
    [Serializable()]
    public class ComputerDevice : Device
    {
        /// <summary>
        /// Public field, so callers can replace the whole description, system board included, in
        /// one assignment.
        /// </summary>
        public _ComputerType ComputerType = new _ComputerType();



        [Serializable()]
        public class _ComputerType
        {

            /// <summary>
            /// Unlike the other members of this class, nodeModels has no initialiser and starts
            /// null.
            /// </summary>
            public string nodeModels;
            public StringCollection InstalledOSList = new StringCollection();
            public _PowerSupply PowerSupply = new _PowerSupply();
            public SystemBoard SystemBoard = new SystemBoard();
            public Drives Drives = new Drives();
            public Lannoria.Common.Quantity.Complex.Performance Performance = new Lannoria.Common.Quantity.Complex.Performance();


            [Serializable()]
            public class _PowerSupply
            {
                /// <summary>
                /// Both counts default to zero, and nothing here keeps Current within Maximum.
                /// </summary>
                public int Maximum;
                public int Current;
            }
        }
    }

		


    [Serializable()]
    public class Blade : ComputerDevice
    {
        public int MaxBlades;
    }

    [Serializable()]
    public class DiskDriveController : ComputerDevice
    {
        /// <summary>
        /// Unsigned, so a feed speed can never be negative; the default is zero.
        /// </summary>
        public uint FeedSpeed;
        public string Model;

        /// <summary>
        /// Writes this class's fields between start and end markers. The inherited Device output
        /// then follows after the end marker.
        /// </summary>
        public override void Print()
        {
            System.Diagnostics.Trace.Write("Class DiskDriveControllerBlade Start *****", string.Empty);
            System.Diagnostics.Trace.Write(FeedSpeed.ToString(), "Feed Speed");
            System.Diagnostics.Trace.Write(Model, "Model");
            System.Diagnostics.Trace.Write("Class DiskDriveController End *****", string.Empty);
            base.Print();
        }


    }


    [Serializable()]
    public class NAS : ComputerDevice
    {
        /// <summary>
        /// Only delegates to the inherited output. Server and WorkStation below add no members and
        /// inherit Print unchanged.
        /// </summary>
        public override void Print()
        {
            base.Print();
        }
    }

    [Serializable()]
    public class Server : ComputerDevice
    {
    }


    [Serializable()]
    public class WorkStation : ComputerDevice
    {
    }

}
