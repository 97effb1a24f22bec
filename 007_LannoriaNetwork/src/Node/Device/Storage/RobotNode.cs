/*
 * Represents an automation's robot as a simple connected node with a single external connector.
 */
using System;

namespace Lannoria.Network.Node.Device.Storage
{
    [Serializable]
    public class RobotNode : SimpleConnectedNode
    {
        public RobotNode(CompoundConnectedNode parent) : base("robot node", parent)
        {
            // The default connector is male SCSI Centronics, and its owner is the parent
            // automation, not the robot.
            this.externalConnector = new Connector.Connector(parent, Connector.EnumPhysicalConnector.SCSI_Centronics, Connector.EnumGender.Male);
        }
        public RobotNode(Connector.Connector externalConnector, CompoundConnectedNode parent) : base("robot node", parent)
        {
            this.externalConnector = externalConnector;
        }

        public Connector.Connector ExternalConnector
        {
            get { return externalConnector; }
            set { externalConnector = value; }
        }

        /// <summary>
        /// Builds a new one-element array on each read; the element is null if ExternalConnector
        /// was set to null.
        /// </summary>
        public override Connector.Connector[] Connectors
        {
            get
            {
                Connector.Connector[] conn = new Connector.Connector[1];
                conn[0] = this.ExternalConnector;
                return conn;
            }
        }

        private Connector.Connector externalConnector;
    }
}
