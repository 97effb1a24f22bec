/*
 * Models one data path that passes through a node between two connectors, as an element whose two
 * end points both carry the data path's guid. An element is built either with its connectors or
 * with empty end points. In the second case, the Connectors map is filled first and Connect copies
 * its two entries into the end points before connecting. The maximum bandwidth is the smaller of
 * the two connector maxima, the external elements are chosen by each end point's orientation, and
 * snapshots record the guid so the element can be found again.
 */
using System;
using System.Xml;
using Lannoria.Collection;
using Lannoria.Common.Quantity;
using Lannoria.Diagnostics;
using Lannoria.Network.Connection;
using Lannoria.Network.Connector;
using Lannoria.Network.Exception;

namespace Lannoria.Network.Passthrough
{
	[Serializable]
	internal class PassthroughElement : Lannoria.Network.Connection.Element
	{
		/// <summary>
		/// The same guid is also handed to each end point, and PassthroughElementMap uses it as
		/// this element's key.
		/// </summary>
		private Guid dataPathGUID;
		private ConnectorMap connectors = new ConnectorMap();

		/// <summary>
		/// Constructs element with <see cref="Lannoria.Network.Connector.Connector"/>s and <see cref="Affinity"/>.
		/// </summary>
		public PassthroughElement(Lannoria.Network.Connector.Connector endOne, Lannoria.Network.Connector.Connector endTwo, Affinity affinityOne, Affinity affinityTwo, Guid dataPathGUID)
			: base(new PassthroughEndPoint(endOne, affinityOne, dataPathGUID), new PassthroughEndPoint(endTwo, affinityTwo, dataPathGUID))
		{
			this.dataPathGUID = dataPathGUID;
		}

		/// <summary>
		/// Leaves both end points without a connector, so Connect must run after exactly two
		/// connectors have been added to Connectors.
		/// </summary>
		public PassthroughElement(Guid dataPathGUID)
			: base(new PassthroughEndPoint(dataPathGUID), new PassthroughEndPoint(dataPathGUID))
		{
			this.dataPathGUID = dataPathGUID;
		}

		public ConnectorMap Connectors
		{
			get
			{
				return connectors;
			}
		}

		public override void Connect()
		{
			// Exactly two connectors are required. Three or more, or fewer than two, fail with
			// different messages before any end point is changed.
			if (Connectors.Count > 2)
			{
				throw new PassthroughException("A single data path cannot pass through more than two connectors. Please report error to vendor. Check the data path establishment algorithm");
			}

			if (Connectors.Count < 2)
			{
				throw new PassthroughException("Passthrough requires having exactly two Connectors.");
			}


			// Order matters: the first connector in the map becomes end point one and the second
			// becomes end point two.
			EndPointOne._Connector_ = Connectors[0];
			EndPointTwo._Connector_ = Connectors[1];
			base.Connect(true);
		}

		public Guid DataPathGUID
		{
			get
			{
				return this.dataPathGUID;
			}
		}

        public override Bandwidth BandwidthUtilized
        {
            get
            {
                return base.BandwidthUtilized;
            }
        }

        public override Bandwidth BandwidthMax
        {
            get
            {
                Bandwidth mb = new Bandwidth(0);
                if (EndPointOne == null || EndPointTwo == null || EndPointOne.Connector == null || EndPointTwo.Connector == null)
                {
                    mb = new Bandwidth(0);
                }
                //mb = the lesser of (this.epOne.Connector.Bandwidth, this.epTwo.Connector.Bandwidth)
                try
                {
                    // The slower connector bounds the path, so normalized maxima of 100 and 40
                    // give 40. Any exception while reading the connectors is traced, and the
                    // result becomes NaN.
                    mb.Normalized = Math.Min
                        (
                            EndPointOne.Connector.BandwidthMax.Normalized,

                            EndPointTwo.Connector.BandwidthMax.Normalized
                        );
                }
                catch (System.Exception e)
                {
                    Trace.WriteLine(e.Message + "\n" + e.StackTrace, TraceLevel.Error);
                    mb.Normalized = Double.NaN;
                }
                return mb;
            }
        }

		/// <summary>
		/// Both constructors create PassthroughEndPoint instances, which this cast relies on; the
		/// property hides the base one to hand out the typed end point.
		/// </summary>
		new public PassthroughEndPoint EndPointOne
		{
			get
			{
				return (PassthroughEndPoint)base.EndPointOne;
			}
		}

		new public PassthroughEndPoint EndPointTwo
		{
			get
			{
				return (PassthroughEndPoint)base.EndPointTwo;
			}
		}

        internal Lannoria.Network.DataPath.ElementDataPath ExternalIncomingElement
        {
            get
            {
                     // The pair of orientations decides the result. One Incoming with Two Outgoing
                     // gives end point one's external element, and One Outgoing with Two Incoming
                     // gives end point two's. Any other pair, such as both Incoming, throws.
                     if ( this.EndPointOne.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Incoming
                       && this.EndPointTwo.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Outgoing)
                {
                    return this.EndPointOne.ExternalElement;
                }
                else if (this.EndPointOne.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Outgoing
                      && this.EndPointTwo.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Incoming)
                {
                    return this.EndPointTwo.ExternalElement;
                }
                else
                {
                    throw new PassthroughException("Unable to determine single Incoming Element");
                }
            }
        }

        internal Lannoria.Network.DataPath.ElementDataPath ExternalOutgoingElement
        {
            get
            {
                    // Mirrors ExternalIncomingElement: the end point whose orientation is Outgoing
                    // supplies the result, and any pair other than one Incoming and one Outgoing
                    // throws.
                    if (this.EndPointOne.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Incoming
                        &&
                        this.EndPointTwo.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Outgoing
                    )
                {
                    return this.EndPointTwo.ExternalElement;
                }
                else if (this.EndPointOne.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Outgoing
                    &&
                    this.EndPointTwo.OrientationExtElement == Lannoria.Network.DataPath.EnumOrientation.Incoming
                    )
                {
                    return this.EndPointOne.ExternalElement;
                }
                else
                {
                    throw new PassthroughException("Unable to determine single Outgoing Element");
                }
            }

        }
		internal override void StateSnapshot(XmlElement xmlElement, DateTime t)
		{//add guid to the datapath so that restore can restore datapath snapshot for the ISM node on which it resides. We need the guid to load from the map.
			base.StateSnapshot(xmlElement, t);
			XmlDocument xd = xmlElement.OwnerDocument;
			XmlAttribute xa = xd.CreateAttribute("PathGUID");
			xmlElement.Attributes.Append(xa);
			xa.Value = this.DataPathGUID.ToString();
		}
	}
}
