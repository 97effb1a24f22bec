/*
 * Base for storage devices made of child nodes, implementing StorageNode with its own volume map,
 * an average usage bandwidth starting at zero giga per second, and an external connector. On a
 * swap, the old storage node's average usage is copied over before the base swap runs.
 */
using System;
using Lannoria.Network.Connector;
using Lannoria.Network.Behavior;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Collection;

using Lannoria.Product.Definition.Storage;

using Lannoria.Common.Quantity;

namespace Lannoria.Network.Node.Device.Storage
{
  [Serializable]
  public abstract class CompoundStorageNode : CompoundConnectedDeviceNode, StorageNode
  {
    private Connector.Connector externalConnector = null;
    private VolumeMap volumeMap = new VolumeMap();
    private Bandwidth averageUsage = new Bandwidth(0, Multiplier.Giga, Multiplier.Second);

    protected CompoundStorageNode(string name, CompoundConnectedNode parent)
      : base(name, parent)
    {
      // Only this constructor creates the female SCSI_Centronics connector; the definition-based
      // one leaves ExternalConnector null.
      externalConnector = FactoryConnector.Instance().Create(this, EnumPhysicalConnector.SCSI_Centronics, EnumGender.Female);
    }

    protected CompoundStorageNode(StorageDevice storageDefinition, string name, CompoundConnectedNode parent)
      : base(storageDefinition, name, parent)
    {
    }

    public virtual VolumeMap Volumes
    {
      get { return volumeMap; }
    }

    [Obsolete("Not obsolete but fix it. It is from StorageNode. Ideally, it should be an array or if not used, then totally removed")]
    public Connector.Connector ExternalConnector
    {
      get { return externalConnector; }
    }

    public Bandwidth AverageUsage
    {
      get { return averageUsage; }
      set { averageUsage = value; }
    }

    protected override void OnSwapFrom(Node n)
    {
      // The cast throws if the swapped node is not a StorageNode.
      StorageNode ns = (StorageNode)n;

      AverageUsage.Normalized = ns.AverageUsage.Normalized;

      base.OnSwapFrom(n);
    }
  }
}
