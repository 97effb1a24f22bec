/*
 * Base for networking devices that pass traffic through, owning two connector lists, ports and
 * uplink, plus a passthrough behaviour. Without a definition it builds six female FC_1GB ports and
 * one uplink of the same kind. With a definition, every connector made from the definition's
 * connection type goes into Ports, Uplink stays empty, and the behaviour's maximum bandwidth is
 * copied from the definition. Connectors joins both lists for callers.
 */
using System;
using Lannoria.Network.Behavior;
using Lannoria.Network.Connector;
using Lannoria.Product.Definition.Network;

namespace Lannoria.Network.Node.Device.Networking
{
  using Connector = Lannoria.Network.Connector.Connector;
  [Serializable]
  public abstract class NetworkingNode : PassthroughDeviceNode
  {
    private ConnectorList ports = new ConnectorList();
    private ConnectorList uplink = new ConnectorList();

    protected NetworkingNode(string name, CompoundConnectedNode parent) 
      : base(name, parent) 
    {
      Ports.Add(FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female));
      Ports.Add(FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female));
      Ports.Add(FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female));
      Ports.Add(FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female));
      Ports.Add(FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female));
      Ports.Add(FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female));

      Uplink.Add(FactoryConnector.Instance().Create(this, EnumPhysicalConnector.FC_1GB, EnumGender.Female));

      Behavior = new PassthroughBehavior("Behavior:" + Name, this);
    }

    protected NetworkingNode(NetworkDevice netDef, string name, CompoundConnectedNode parent) : base(netDef, name, parent) 
    {
      Connector[] arrConns = FactoryConnector.Instance().CreateAll(this, netDef.ConnectionType);

      Ports.Add(arrConns);

      // The behaviour has to exist before its maximum bandwidth can be set on the next line.
      Behavior = new PassthroughBehavior("Behavior:" + Name, this);
      Behavior.DeviceBandwidthMax.Normalized = netDef.Performance.DeviceBandwidthMax.Normalized;
    }

    public new PassthroughBehavior Behavior
    {
      // The cast throws if a behaviour of another type has been assigned through the base.
      get { return (PassthroughBehavior)base.Behavior; }
      set { base.Behavior = value; }
    }

    public ConnectorList Ports
    {
      get { return ports; }
    }

    public ConnectorList Uplink
    {
      get { return uplink; }
    }

    public override Connector[] Connectors
    {
      get
      {
        // A new list is built on each read, ports first and the uplink connectors last.
        ConnectorList list = new ConnectorList();

        list.Add(Ports.ToArray());
        list.Add(Uplink);

        return list.ToArray();
      }
    }
  }
}
