using System;
using System.Xml.Serialization;
using Lannoria.Common;

namespace Lannoria.Product.Definition.Network
{
    /// <summary>
    /// NetworkDevice class.  Models a network.
    /// </summary>
    [Serializable()]
    public class NetworkDevice : Device
    {
        /// <summary>
        /// Supports generic networking selects 
        /// Whereby no connection type and performance determined. 
        /// For example, the default LAN network cannot be assigned to a HBA because the
        /// HBA container is depicted as a "fiber connection" or "SCSI" and with the LAN model definitions being more
        /// generic the HBA cannot connect. This parameter is used to allow the LAN segment to be attached to any HBA
        /// Note - Lannoria is more limiting rather than permmitive since networks still need to be explicitly defined as a 
        /// "Connection type" and "Performance" in general.
        /// </summary>
        public bool GenericProduct;

        /// <summary>
        /// Both fields are created with the object, so a network entry always has a connection type
        /// and performance to compare, even when GenericProduct is set.
        /// </summary>
        public ConnectionType ConnectionType = new ConnectionType();

        public Lannoria.Common.Quantity.Complex.Performance Performance = new Lannoria.Common.Quantity.Complex.Performance();


        public override void Print()
        {
            base.Print();
        }



    }

    /// <summary>
    /// Gateway?
    /// </summary>
    [Serializable()]
    public class Gateway : NetworkDevice
    {

    }

    /// <summary>
    /// Allows legacy hardware to attach to the Backbone
    /// </summary>
    [Serializable()]
    public class Bridge : NetworkDevice
    {
        /// <summary>
        /// MaxLun is a plain public field and is not included in Print.
        /// </summary>
        public int MaxLun;
        public override void Print()
        {
            base.Print();
        }
    }

    /// <summary>
    /// Router to allow connection to a storage device
    /// </summary>
    [Serializable()]
    public class Router : NetworkDevice
    {
        public override void Print()
        {
            base.Print();
        }
    }

    /// <summary>
    /// Placeholder for future functionality of serverless backup.
    /// </summary>
    [Serializable()]
    public class ServerlessBackup : NetworkDevice
    {
        public override void Print()
        {
            base.Print();
        }
    }

    /// <summary>
    /// Fabric Switch
    /// </summary>
    [Serializable()]
    public class Switch : NetworkDevice
    {
        public override void Print()
        {
            base.Print();
        }
    }
}
