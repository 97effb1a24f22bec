using System;
using System.Xml.Serialization;
using Lannoria.Common;
using Lannoria.Common.Exceptions;
using Lannoria.Diagnostics;

namespace Lannoria.Product.Definition.HostBusAdapter
{
    /// <summary>
    /// Knowledge base card for a expansion card on a System Board    
    /// 
    /// This is considered an Interface class for specific types of host bus 
    /// adapter components.
    /// </summary>
    [Serializable()]
    public class  ExpansionCard : Device
    {
		/// <summary>
		/// The board connector is created here so it is never null when the parameterless
		/// constructor is used.
		/// </summary>
		private ConnectionType motherboardConnector = new ConnectionType();
	    private Lannoria.Product.Collection.ConnectionTypeCollection externalConnectors = new Lannoria.Product.Collection.ConnectionTypeCollection();
        private Lannoria.Common.Quantity.Complex.Performance performance = new Lannoria.Common.Quantity.Complex.Performance();

        public ExpansionCard() { }
        /// <summary>
        /// Read-only, so the connector can only be set through the constructor overload.
        /// </summary>
        public virtual ConnectionType MotherbaordConnector
        {
            get { return motherboardConnector; }
        }
        public virtual Lannoria.Product.Collection.ConnectionTypeCollection ExternalConnectors
        {
            set { externalConnectors = value; }
            get { return externalConnectors; }
        }

        /// <summary>
        /// A null argument is stored as it is and makes Print throw later.
        /// </summary>
        public ExpansionCard(ConnectionType motherboardConnector)
        {
            this.motherboardConnector = motherboardConnector;
        }



        public Lannoria.Common.Quantity.Complex.Performance Performance
        {
            set { this.performance = value; }
            get { return performance; }
        }

        /// <summary>
        /// Connectors are logged first, then the shared Device fields through base.Print.
        /// </summary>
        public override void Print()
        {


            motherboardConnector.Print();
            for (int i = 0; i < externalConnectors.Count; i++)
            {
                externalConnectors[i].Print();
            }
            base.Print();
        }


    }//End of ExpansionCard class





    /// <summary>
    /// Description of a device that gets in the eight slot and allows storage devices 
    /// to gain entry to the backbone system.
    /// </summary>
    [Serializable()]
    public class HostBusAdapterDevice : ExpansionCard
    {
        public HostBusAdapterDevice()
        {

        }

        public  override void Print()
        {

            base.Print();
        }
    }
}
