/*
 * Represents one end of a connection. It holds the connector it wraps and a back-pointer to the
 * owning connection, which only the connection sets. OppositeEnd and the bandwidth ratio reach
 * across through that back-pointer, so they throw or return NaN until a Connection has been built
 * with this endpoint. Equality depends on the connector alone, and the XML snapshot writes the
 * connector's node as one attribute. ElementEndPoint adds an affinity that takes part in equality
 * and gets its own snapshot attribute.
 */
using System;
using System.Xml;
using Lannoria.Common.Quantity;
using Lannoria.Network.Exception;

namespace Lannoria.Network.Connection
{
    /// <summary>
    /// Summary description for EndPoint.
    /// </summary>
    [Serializable]
    public class EndPoint
    {
        /// <summary>
        /// Can be replaced later through _Connector_, so the endpoint is not bound to the connector
        /// it was built with.
        /// </summary>
        private Connector.Connector connector;
        /// <summary>
        /// Null until a Connection constructor assigns it through _Connection_.
        /// </summary>
        private Connection connection;

        public EndPoint(Connector.Connector c)
        {
            connector = c;
        }

        #region Pointers

        public Connector.Connector Connector
        {
            get { return connector; }
        }

        internal Connector.Connector _Connector_
        {
            set { connector = value; }
        }

        public Connection Connection
        {
            get { return connection; }
        }

        internal Connection _Connection_
        {
            set { connection = value; }
        }

        #endregion

        #region Behaviors

        #region Properties

        public bool Export
        {
            // Reads and writes the connector's IsExternal flag directly; with no connector, both
            // accessors throw NullReferenceException.
            get { return Connector.IsExternal; }
            set { Connector.IsExternal = value; }
        }

        public EndPoint OppositeEnd
        {
            get
            {
                // Ends are compared by reference. An endpoint whose back-pointer names a
                // connection that does not hold it throws.
                if(Connection == null)
                {
                    throw new EndPointException("No opposite end. Connection is null");
                }
                else if (Connection.EndPointOne == this)
                {
                    return Connection.EndPointTwo;
                }
                else if (Connection.EndPointTwo == this)
                {
                    return Connection.EndPointOne;
                }
                else
                {
                    // end point does not belong to this edge
                    throw new EndPointException("Failed to find opposite end.");
                }
            }
        }

        public double OCMBW
        {
            get
            {
                try
                {
                    // Ratio of this connector's maximum bandwidth to the opposite connector's; 100
                    // against 50 gives 2. Any exception along the way, such as no connection or a
                    // missing connector, yields NaN instead.
                    return this.Connector.BandwidthMax.Normalized/Connection.OppositeEndPoint(this).Connector.BandwidthMax.Normalized;
                }
                catch (System.Exception e)
                {
                    return Double.NaN;
                }
            }
        }

        #endregion

        #endregion

        #region Overidden

        public override bool Equals(object obj)
        {
            // Check for null values
            if (obj == null)
                return false;

            // If the type is different then they can't be equal
            if (obj.GetType() != this.GetType())
                return false;

            // Check if values are the same
            EndPoint testObject = obj as EndPoint;

            // Only connectors are compared, so two endpoints on the same connector are equal even
            // in different connections. A null connector on this side throws.
            if (! this.Connector.Equals(testObject.Connector))
            {
                return false;
            }
            return true;
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        #region XML snapshot

        internal virtual void StateSnapshot(XmlElement xmlElement, DateTime t, string name)
        {
            XmlDocument xmlDoc = xmlElement.OwnerDocument;

            // A null or empty name falls back to the type name, for example EndPoint. Any other
            // name gets an End prefix, so One becomes EndOne.
            if (name == null || name.Equals(string.Empty))
            {
                name = this.GetType().Name;
            }
            else
            {
                name = @"End" + name;
            }

            XmlAttribute varNode = xmlDoc.CreateAttribute(name);
            try
            {
                // The value keeps the type name from its last dot onwards, dot included, for
                // example .ComputerNode : name. A missing connector or node, or any other failure,
                // writes n/a.
                string prefix = this.Connector.Node.GetType().ToString();
                int index = prefix.LastIndexOf(@".");

                prefix = prefix.Substring(index, prefix.Length - index);
                varNode.Value = prefix + @" : " + this.Connector.Node.Name;
            }
            catch (System.Exception e)
            {
                varNode.Value = @"n/a";
            }
            xmlElement.Attributes.Append(varNode);
        }

        #endregion
    }

    /// <summary>
    /// violates liskov. but i am confused at how to get around it. dont want to introduce
    /// interface bloat
    /// </summary>
    [Serializable]
    public abstract class ElementEndPoint : EndPoint
    {
        /// <summary>
        /// Set by the two-argument constructor, compared in Equals and written by the snapshot.
        /// </summary>
        public abstract Affinity Affinity { get; set; }

        #region Constructors

        public ElementEndPoint(Connector.Connector c, Affinity a)
            : base(c)
        {
            Affinity = a;
        }

        public ElementEndPoint(Connector.Connector c)
            : base(c)
        {
        }

        #endregion

        #region Pointers

        /// <summary>
        /// Hides the base property with a typed one; the cast throws InvalidCastException if the
        /// opposite end is a plain EndPoint.
        /// </summary>
        public new ElementEndPoint OppositeEnd
        {
            get { return (ElementEndPoint) (base.OppositeEnd); }
        }

        #endregion

        #region Overrides

        public override bool Equals(object obj)
        {
            // Check for null values
            if (obj == null)
                return false;

            // If the type is different then they can't be equal
            if (obj.GetType() != this.GetType())
                return false;

            // Both endpoints must have the same type and the same connector before their
            // affinities are compared.
            if (! base.Equals(obj)) // different interface points
            {
                return false;
            }

            ElementEndPoint testObject = (ElementEndPoint) obj;
            // Check if values are the same

            if (Affinity != testObject.Affinity)
            {
                return false;
            }
            return true;
        }


        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion

        internal override void StateSnapshot(XmlElement xmlElement, DateTime t, string name)
        {
            XmlDocument xmlDoc = xmlElement.OwnerDocument;

            base.StateSnapshot(xmlElement, t, name);

            if (name == null || name.Equals(string.Empty))
            {
                name = this.GetType().Name;
            }

            // The affinity attribute uses the raw name, not the End-prefixed one, so AffinityOne
            // sits next to EndOne. An empty name gives Affinity plus the type name.
            XmlAttribute varAffinity = xmlDoc.CreateAttribute(@"Affinity" + name);
            varAffinity.Value = Affinity.ToString();
            xmlElement.Attributes.Append(varAffinity);
        }
    }
}
