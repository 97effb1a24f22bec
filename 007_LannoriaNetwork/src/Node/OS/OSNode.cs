/*
 * Represents an installed operating system as a software node that refers to an install volume and
 * a data volume, both set from outside. It reports no associations and schedules no events,
 * returning null for both.
 */
using System;
using Lannoria.Network.Behavior;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Node.Device.Computer;

namespace Lannoria.Network.Node.OS
{
  [Serializable]
  public class OSNode : Device.SoftwareNode
  {
    private VolumeNode installVolume;
    private VolumeNode dataVolume;

    private ComputerNode computer = null;

    public OSNode(string name, CompoundConnectedNode parent)
      : base(name, parent)
    {
    }

    public OSNode(Lannoria.Product.Definition.OperatingSystem.OperatingSystem osDefinition, string name, CompoundConnectedNode parent)
      : base(osDefinition, name, parent)
    {
    }

    public new Lannoria.Product.Definition.OperatingSystem.OS DeviceDefinition
    {
      // The cast throws if the stored definition is not an OS.
      get { return (Lannoria.Product.Definition.OperatingSystem.OS)base.DeviceDefinition; }
      set { base.DeviceDefinition = value; }
    }

    /// <summary>
    /// Holds a reference only; setting it does not change the volume's parent or contents.
    /// </summary>
    public VolumeNode InstallVolume
    {
      get { return installVolume; }
      set { installVolume = value; }
    }

    public VolumeNode DataVolume
    {
      get { { return dataVolume; } }
      set { dataVolume = value; }
    }

    public ComputerNode Computer
    {
      get { { return computer; } }
    }

    public override Node[] Associations
    {
      get
      {
        return null;
      }
    }

    internal override NetworkEvent NextEvent(DateTime t)
    {
      return null;
    }
  }
}
