namespace Lannoria.Network.Connector
{
  using System;
  using System.Xml;

  using Lannoria.Common.Quantity;
  using Lannoria.Network.Node;
  using Lannoria.Network.Connector.Family;

  /// <summary>
  /// One typed, gendered port of a node. A connector is linked to at most one Edge; it is
  /// Connected while it has an edge and Open otherwise.
  /// </summary>
  [Serializable]
  public class Connector : ICloneable
  {
    /// <summary>
    /// Family, sub-family and top bandwidth are given by the caller (FactoryConnector).
    /// </summary>
    public Connector(ConnectedNode node, Bandwidth bandwidthMax, EnumConnectorFamily family,
      EnumConnectorSubFamily subFamily, EnumPhysicalConnector type, EnumGender gender)
    {
      this.node = node;
      this.bandwidthMax = bandwidthMax;
      this.family = family;
      this.subFamily = subFamily;
      this.type = type;
      this.gender = gender;
    }

    /// <summary>
    /// Family and sub-family come from the type registered in FactoryConnector. The bandwidth is
    /// left unset, so BandwidthMax reads the registered one until a subclass sets its own.
    /// </summary>
    public Connector(ConnectedNode node, EnumPhysicalConnector type, EnumGender gender)
    {
      Connector info = FactoryConnector.Instance().FindInfo(type);
      this.node = node;
      this.family = info.Family;
      this.subFamily = info.SubFamily;
      this.type = type;
      this.gender = gender;
    }

    public ConnectedNode Node
    {
      get { return node; }
    }

    public Edge.Edge Edge
    {
      get { return edge; }
      set { edge = value; }
    }

    public ProtocolMap Protocols
    {
      get { return protocols; }
    }

    /// <summary>
    /// The connector's own top bandwidth; when none was set, a copy of the one registered for
    /// its type in FactoryConnector.
    /// </summary>
    public virtual Bandwidth BandwidthMax
    {
      get
      {
        if (_BandwidthMax_ == null)
        {
          return new Bandwidth(FactoryConnector.Instance().FindInfo(this.Type).BandwidthMax.Normalized);
        }
        return _BandwidthMax_;
      }
    }

    protected Bandwidth _BandwidthMax_
    {
      get { return bandwidthMax; }
      set { bandwidthMax = value; }
    }

    public EnumConnectorFamily Family
    {
      get { return family; }
    }

    public EnumConnectorSubFamily SubFamily
    {
      get { return subFamily; }
    }

    public EnumPhysicalConnector Type
    {
      get { return type; }
    }

    public EnumGender Gender
    {
      get { return gender; }
      set { gender = value; }
    }

    public EnumState State
    {
      get
      {
        if (this.Edge == null)
        {
          return EnumState.Open;
        }
        return EnumState.Connected;
      }
    }

    public bool IsConnected
    {
      get { return this.State == EnumState.Connected; }
    }

    public bool IsOpen
    {
      get { return this.State == EnumState.Open; }
    }

    /// <summary>
    /// True when the connector is offered outside its node's container.
    /// </summary>
    public bool IsExternal
    {
      get { return isExternal; }
      set { isExternal = value; }
    }

    /// <summary>
    /// The node, among the connector's node and its ancestors, that sits directly in the edge's
    /// parent container, e.g. the server holding a card. Null when there is no edge or the edge's
    /// container is not above the node.
    /// </summary>
    public Lannoria.Network.Node.Node NodeAtEdgeLevel
    {
      get
      {
        if (this.Edge == null)
        {
          return null;
        }
        Lannoria.Network.Node.Node n = this.Node;
        while (n != null && (object)n.Parent != (object)this.Edge.ParentContainer)
        {
          n = n.Parent;
        }
        return n;
      }
    }

    /// <summary>
    /// Drops the link to the edge; the edge itself is handled by its own DisConnect.
    /// </summary>
    public void DisConnect()
    {
      this.edge = null;
    }

    /// <summary>
    /// A free port of the same kind: same type, family, gender, bandwidth and protocols, but on no
    /// node and with no edge.
    /// </summary>
    public virtual object Clone()
    {
      Connector clone = (Connector)this.MemberwiseClone();
      clone.node = null;
      clone.edge = null;
      if (this.bandwidthMax != null)
      {
        clone.bandwidthMax = new Bandwidth(this.bandwidthMax.Normalized);
      }
      clone.protocols = new ProtocolMap();
      foreach (Protocol protocol in this.Protocols)
      {
        clone.protocols.Add(new Protocol(protocol.Name, protocol.Port));
      }
      return clone;
    }

    internal XmlElement StateSnapshot(XmlDocument xmlDoc, DateTime t)
    {
      XmlElement xmlElement = xmlDoc.CreateElement(this.GetType().Name);
      AddAttribute(xmlElement, @"Type", this.Type.ToString());
      AddAttribute(xmlElement, @"Gender", this.Gender.ToString());
      AddAttribute(xmlElement, @"Family", this.Family.ToString());
      AddAttribute(xmlElement, @"SubFamily", this.SubFamily.ToString());
      AddAttribute(xmlElement, @"State", this.State.ToString());
      AddAttribute(xmlElement, @"BandwidthMax", this.BandwidthMax.ToString());
      return xmlElement;
    }

    private static void AddAttribute(XmlElement xmlElement, string name, string value)
    {
      XmlAttribute attribute = xmlElement.OwnerDocument.CreateAttribute(name);
      attribute.Value = value;
      xmlElement.Attributes.Append(attribute);
    }

    /// <summary>
    /// Same node and edge (by reference), same kind, gender, bandwidth and protocols.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null || obj.GetType() != this.GetType())
      {
        return false;
      }
      if (obj == (object)this)
      {
        return true;
      }

      Connector connector = (Connector)obj;
      if ((object)connector.Node != (object)this.Node || (object)connector.Edge != (object)this.Edge)
      {
        return false;
      }
      if (connector.Type != this.Type || connector.Family != this.Family ||
        connector.SubFamily != this.SubFamily || connector.Gender != this.Gender)
      {
        return false;
      }
      if (connector.BandwidthMax.Normalized != this.BandwidthMax.Normalized)
      {
        return false;
      }
      return connector.Protocols.Equals(this.Protocols);
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }

    public override string ToString()
    {
      return this.Type.ToString() + " [" + this.Gender.ToString() + ", " + this.State.ToString() + ", " + this.BandwidthMax.ToString() + "]";
    }

    private ConnectedNode node;
    private Edge.Edge edge;
    private ProtocolMap protocols = new ProtocolMap();
    private Bandwidth bandwidthMax;
    private EnumConnectorFamily family;
    private EnumConnectorSubFamily subFamily;
    private EnumPhysicalConnector type;
    private EnumGender gender;
    private bool isExternal = false;
  }
}
