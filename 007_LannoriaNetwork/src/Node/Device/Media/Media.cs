/*
 * Models a storage medium as a device node that tracks capacity and usage as Data quantities.
 * Capacity comes from the media definition, or a fixed 100 giga in the obsolete constructor, and
 * usage starts at zero. Write adds to the used amount up to capacity and hands back whatever did
 * not fit, while RemainingSize is recomputed from the other two on every read.
 */
using System;
using Lannoria.Product.Definition.Accessories;
using Lannoria.Network.Collection;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Common.Quantity;

namespace Lannoria.Network.Node.Device.Media
{
  [Serializable]
  public class Media : AssociatedDeviceNode
  {
    private StorageNode storageNode = null;
    private Data maxSize = new Data(0, Multiplier.Giga);
    private Data usedSize = new Data(0);
    /// <summary>
    /// One instance is reused: each read of RemainingSize overwrites it, so a reference returned
    /// earlier changes as well.
    /// </summary>
    private Data remainingSize = new Data();

    public Media(MediaDefinition mediaDefinition, string name)
      : base(mediaDefinition, name, null)
    {
      UsedSize.Normalized = 0;
      MaxSize.Normalized = mediaDefinition.Capacity.Normalized;
    }

    [Obsolete("Only to be used by experimental / studio code")]
    public Media(string name, CompoundConnectedNode parent)
      : base(name, parent)
    {
      UsedSize.Normalized = 0;
      MaxSize.Normalized = new Data(100,Multiplier.Giga).Normalized;
    }

    public MediaDefinition DeviceDefinition
    {
      get { return (MediaDefinition)base.DeviceDefinition; }
      set { base.DeviceDefinition = value; }
    }

    public Data MaxSize
    {
      get { return maxSize; }
    }

    public Data UsedSize
    {
      get { return usedSize; }
    }

    public Data RemainingSize
    {
      get
      {
        remainingSize.Normalized = MaxSize.Normalized - UsedSize.Normalized;

        return remainingSize;
      }
    }

    public StorageNode StorageNode
    {
      get { return storageNode; }
      set { storageNode = value; }
    }

    /// <summary>
    /// Example: with capacity 100 and used 90, writing 25 fills used to 100 and returns 15; writing
    /// 5 makes used 95 and returns 0.
    /// </summary>
    public double Write(double dataToBeWritten)
    {
      if (dataToBeWritten > RemainingSize.Normalized)
      {
        double capacityRemaining = RemainingSize.Normalized;

        UsedSize.Normalized = UsedSize.Normalized + capacityRemaining;

        return dataToBeWritten - capacityRemaining;
      }
      else
      {
        UsedSize.Normalized = UsedSize.Normalized + dataToBeWritten;

        return 0;
      }
    }

    internal override NetworkEvent NextEvent(DateTime t)
    {
      return null;
    }

    public override Node[] Associations
    {
      get
      {
        return null;
      }
    }
  }
}
