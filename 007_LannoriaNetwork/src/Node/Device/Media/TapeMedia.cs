/*
 * Media bound to a tape drive, exposing its storage node as a TapeDriveNode; the constructor
 * without a definition takes the drive's default media definition.
 */
using System;
using Lannoria.Network.Node.Device.Storage;
using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Definition.Accessories;

namespace Lannoria.Network.Node.Device.Media
{
  [Serializable]
  public class TapeMedia : Media
  {
    public TapeMedia(string name, MediaDefinition mediaDefinition, TapeDriveNode tapedrive)
      : base(mediaDefinition, name)
    {
      StorageNode = tapedrive;
    }

    public TapeMedia(string name, TapeDriveNode tapedrive)
      : this(name, tapedrive.DeviceDefinition.DefaultMedia, tapedrive)
    {
      StorageNode = tapedrive;
    }

    public TapeDriveNode StorageNode
    {
      get
      {
        // Throws an invalid cast if the base storage node holds a node that is not a
        // TapeDriveNode.
        return (TapeDriveNode)base.StorageNode;
      }
      set
      {
        base.StorageNode = value;
      }
    }
  }
}
