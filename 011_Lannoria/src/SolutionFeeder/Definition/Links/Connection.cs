using System;

namespace Lannoria.SolutionFeeder.Definition.Links
{
    /// <summary>
    /// Provides a link between two nodes collected from solution and configuration
    /// </summary>
    public class Connection
    {
        #region Enumerated types

        /// <summary>
        /// Kind of a link, named as the physical connectors of that kind begin (e.g. FC_2GB).
        /// </summary>
        public enum EnumConnection { Undefined, Ethernet, SCSI, FC };

        #endregion

        #region Constructors

        /// <summary>
        /// The type is the physical connector name of the link, e.g. "Ethernet_1Gbps"; its kind is
        /// the part before the first '_'. Any other name gives Undefined.
        /// </summary>
        public Connection(string type, LinkNode source, LinkNode boundTo)
        {
            string kind = (type == null) ? string.Empty : type.Split('_')[0];
            if (Enum.IsDefined(typeof(EnumConnection), kind))
                this.type = (EnumConnection)Enum.Parse(typeof(EnumConnection), kind);
            this.source = source;
            this.destination = boundTo;
        }

        #endregion

        #region Private data members
        private string name = string.Empty;
        private bool preExisting;
        private float length;
        private string partNo = string.Empty;
        private LinkNode source;
        private LinkNode destination;
        private EnumConnection type = EnumConnection.Undefined;
        #endregion

        #region Version 2 Changes (Public properties)

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public bool PreExisting
        {
            get { return this.preExisting; }
            set { this.preExisting = value; }
        }

        public float Length
        {
            get { return this.length; }
            set { this.length = value; }
        }

        public string PartNo
        {
            get { return this.partNo; }
            set { this.partNo = value; }
        }

        public LinkNode Source
        {
            get { return this.source; }
        }

        public LinkNode Destination
        {
            get { return this.destination; }
        }

        public EnumConnection Type
        {
            get { return this.type; }
        }

        #endregion
    }
}
