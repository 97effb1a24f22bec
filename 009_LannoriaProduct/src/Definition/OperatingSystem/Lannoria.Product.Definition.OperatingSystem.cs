/*
 * Defines operating-system knowledge. OperatingSystem is a Device whose Print only defers to the
 * base, and OS adds name, version, manufacturer, flags, supported clusters and topologies. Family
 * is stored as an enum but read and written as a string, mapped by exact name. Print traces each
 * scalar, then each cluster through its own Print, then each topology, then the inherited Device
 * output.
 */
using System;
using System.Collections.Specialized;
using System.Xml.Serialization;
using System.Diagnostics;
using Lannoria.Common;
using Lannoria.Product.Collection;
using Lannoria.Product.Definition;
using Lannoria.Product.Definition.HostBusAdapter;

namespace Lannoria.Product.Definition.OperatingSystem
{
    [Serializable()]
    public class OperatingSystem : Device
    {
        public override void Print()
        {
            base.Print();
        }

    }

    /// <summary>
    /// Operating System Base Class 
    /// </summary>
    [Serializable()]
    public class OS : OperatingSystem
    {

        /// <summary>
        /// The family field is never initialised, so it holds Windows, the first member with value
        /// 0, until Family is set.
        /// </summary>
        public enum enumFamily { Windows, Unix, Netware, Linux };
        /// <summary>
        /// Cluster entries are printed through their own Print, while topologies are plain strings
        /// traced one per line.
        /// </summary>
        public Lannoria.Product.Collection.ClusterCollection arrClusterSupport = new Lannoria.Product.Collection.ClusterCollection();
        public StringCollection arrTopology = new StringCollection();
       

        private string name;
        private string displayName;
        private enumFamily family;
        private string description;
        private string version;
        private string servicePack;
        private string manufacturer;
        private bool highAvailability;
        private bool mediaPartitionSupport;


        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public String DisplayName
        {
            get { return displayName; }
            set { displayName = value; }
        }
        /// <summary>
        /// The setter compares the input to each enum name with case-sensitive string equality and
        /// stops at the first match. Any other input, including null or "linux", leaves the
        /// previous family unchanged without error.
        /// </summary>
        public String Family
        {
            get { return family.ToString(); }
            set
            {
                if (enumFamily.Linux.ToString() == value)
                { family = enumFamily.Linux; return; }
                if (enumFamily.Unix.ToString() == value)
                { family = enumFamily.Unix; return; }
                if (enumFamily.Windows.ToString() == value)
                { family = enumFamily.Windows; return; }
                if (enumFamily.Netware.ToString() == value)
                { family = enumFamily.Netware; return; }
            }
        }
        public String Description
        {
            get { return description; }
            set { description = value; }
        }
        public String Version
        {
            get { return version; }
            set { version = value; }
        }
        public String ServicePack
        {
            get { return servicePack; }
            set { servicePack = value; }
        }
        public String Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
        public bool HighAvailability
        {
            get { return highAvailability; }
            set { highAvailability = value; }
        }

        public bool MediaPartitionSupport
        {
            get { return mediaPartitionSupport; }
            set { mediaPartitionSupport = value; }
        }

        public override void Print()
        {
            Trace.Write("Class OS", string.Empty);
            Trace.Write(name, "Name");
            Trace.Write(displayName, "Display Name");
            Trace.Write(family.ToString(), "Family");
            Trace.Write(description, "Description");
            Trace.Write(version, "Version");
            Trace.Write(servicePack, "Service Pack");
            Trace.Write(manufacturer, "Manufacturer");
            Trace.Write(highAvailability.ToString(), "High Availibility");
            // This bool goes through the Trace.Write(object, string) overload, unlike the line
            // above, which converts with ToString first; the output text is the same.
            Trace.Write(mediaPartitionSupport,"Media partition support");
        
            for (int i = 0; i < arrClusterSupport.Count; i++)
            {
                arrClusterSupport[i].Print();
            }
            for (int i = 0; i < arrTopology.Count; i++)
            {
                Trace.Write(arrTopology[i], "Topology");
            }


            base.Print();
        }

        /// <summary>
        /// One clustering option: a topology name and a maximum cluster size. The constructor sets
        /// these to an empty string and zero.
        /// </summary>
        [Serializable()]
        public class _Cluster
        {
            private string topology;
            private uint maxClusterSize;

            public _Cluster()
            {
                topology = string.Empty;
                maxClusterSize = 0;
            }

            public string Topology
            {
                set { topology = value; }
                get { return topology; }
            }


            public uint MaxClusterSize
            {
                set { maxClusterSize = value; }
                get { return maxClusterSize; }
            }


            public void Print()
            {
                Trace.Write("Class Cluster", string.Empty);
                Trace.Write(topology, "Topology");
                Trace.Write(maxClusterSize, "Max Cluster Size");
            }
        }
    }
}
