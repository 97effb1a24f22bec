/*
 * Bridge device built on the networking node base, with behaviour scaling turned off in both
 * constructors; its definition is read back as a Bridge.
 */
using System;
using Lannoria.Network.Behavior;
using Lannoria.Network.Connector;
using Lannoria.Product.Definition.Network;

namespace Lannoria.Network.Node.Device.Networking
{
  [Serializable]
  public class BridgeNode : NetworkingNode
  {
    public BridgeNode(string name, CompoundConnectedNode parent)
      : base(name, parent)
    {
      CommonConstructor();
    }

    public BridgeNode(Bridge bridgeDefinition, string name, CompoundConnectedNode parent)
      : base(bridgeDefinition, name, parent)
    {
      CommonConstructor();
    }

    private void CommonConstructor()
    {
      Behavior.EnableScaling = false;
    }

    public new Bridge DeviceDefinition
    {
      // The as cast yields null when the stored definition is not a Bridge.
      get { return base.DeviceDefinition as Bridge; }
      set { base.DeviceDefinition = value; }
    }
  }
}
