/*
 * Models an autoloader as a compound storage node holding two child maps, tape drives and optical
 * drives, both bound to this node. With a definition, the drive names listed for automation are
 * looked up through the device manager and built as child nodes; NewTapeDrive and NewOpticalDrive
 * add more, either as placeholders or from the definition within its drive maximum. Connectors and
 * SubNodes gather the children, and swapping in a tape drive moves its volumes onto this unit's
 * first tape drive and rewires its connectors.
 */
using System;

using Lannoria.Product.Definition.Storage;
using Lannoria.Product.Manager;
using Lannoria.Product.Manager.Storage;
using Lannoria.Network.Collection;

using Lannoria.Diagnostics;
using Lannoria.Network.Exception;
using System.Collections.Specialized;
using Lannoria.Network.Connector;
using Lannoria.Network.Node.Volume;
using Lannoria.Network.Match;
using Lannoria.Product.Manager.Storage.TapeDrive;

namespace Lannoria.Network.Node.Device.Storage
{
  [Serializable]
  public class AutoLoaderNode : CompoundStorageNode
  {
    /// <summary>
    /// Stored and exposed only; it is not included in Connectors.
    /// </summary>
    private Connector.Connector externalInterface;

    private OpticalNodeMap opticals;
    private TapeDriveNodeMap tapedrives;

    public AutoLoaderNode(string name, CompoundConnectedNode parent)
      : base(name, parent)
    {
      ConstructorCommon();
    }

    public AutoLoaderNode(AutoLoader alDef, string name, CompoundConnectedNode parent)
      : base(alDef, name, parent)
    {
      // Must run before the loops below, since they add to the maps it creates.
      ConstructorCommon();

      StringCollection arrOpticals = alDef.Drive.arrOpticalAutomation;
      // Each name is both the lookup key for the optical definition and the new node's name.
      foreach (String sItem in arrOpticals)
      {
        ManagerOptical manOpt = ManagerDevice.Instance().ManagerStorage.ManagerOptical;
        Optical optDef = (Optical)manOpt.Query.FindByName(sItem);
        OpticalNode optNode = new OpticalNode(optDef, sItem, this);

        this.Opticals.Add(optNode);
      }
      StringCollection arrTape = alDef.Drive.arrtapeAutomation;
      foreach (String sItem in arrTape)
      {
        ManagerTapeDrive manTape = ManagerDevice.Instance().ManagerStorage.ManagerTapeDrive;
        TapeDrive tapeDef = (TapeDrive)manTape.Query.FindByName(sItem);
        TapeDriveNode tapeNode = new TapeDriveNode(tapeDef, sItem, this);

        this.TapeDrives.Add((TapeDriveNode)tapeNode);
      }
    }

    private void ConstructorCommon()
    {
      tapedrives = new TapeDriveNodeMap(this);
      opticals = new OpticalNodeMap(this);
    }

    /// <summary>
    /// When add is false the node is returned without being put in the map, though its parent is
    /// still this unit.
    /// </summary>
    public TapeDriveNode NewTapeDrive(bool add)
    {
      int count = TapeDrives.Count;

      if (this.IsPlaceholder)
      {
        // The current count goes into the name, so the first placeholder on an empty unit is named
        // "Tape [Placeholder(0)]".
        TapeDriveNode tape = new TapeDriveNode("Tape [Placeholder(" + count + ")]", this);

        if (add)
        {
          TapeDrives.Add(tape);
        }

        return tape;
      }
      else
      {
        // Example: with a maximum of 2, two drives already present throws; with one present, a
        // second is created.
        if (TapeDrives.Count >= DeviceDefinition.Drive.Max)
        {
          throw new ExceptionNode("Cannot add more than " + DeviceDefinition.Drive.Max + " drives." +
            "Current count is " + TapeDrives.Count);
        }
        // Only the first tape definition is used: the loop returns on its first pass, and an empty
        // list falls through to the exception.
        foreach (TapeDrive drive in DeviceDefinition.Drive.Tapes)
        {
          TapeDrive tapeDefn = drive;
          TapeDriveNode tape = new TapeDriveNode(tapeDefn, drive.ProductType.Name + "(" + count + ")", this);
          if (add)
          {
            TapeDrives.Add(tape);
          }
          return tape;
        }

        throw new ExceptionNode("No Tape Drive Created");
      }
    }

    public OpticalNode NewOpticalDrive(bool add)
    {
      if (this.IsPlaceholder)
      {
        OpticalNode optical = new OpticalNode("Optical [Placeholder]", this);
        if (add)
        {
          Opticals.Add(optical);
        }

        return optical;
      }
      else
      {
        // Opticals are checked against the same drive maximum as tapes, but counted on their own.
        if (Opticals.Count >= DeviceDefinition.Drive.Max)
        {
          throw new ExceptionNode("Cannot add more than " + DeviceDefinition.Drive.Max + " drives." +
            "Current count is " + Opticals.Count);
        }
        foreach (Optical drive in DeviceDefinition.Drive.Opticals)
        {
          OpticalNode optical = new OpticalNode(drive, drive.ProductType.Name, this);
          if (add)
          {
            Opticals.Add(optical);
          }
          return optical;
        }

        throw new ExceptionNode("No Optical Drive Created");
      }
    }

    public new AutoLoader DeviceDefinition
    {
      get { return (AutoLoader)base.DeviceDefinition; }
      set { base.DeviceDefinition = value; }
    }

    public Connector.Connector ExternalInterface
    {
      get { return externalInterface; }
      set { externalInterface = value; }
    }

    public new OpticalNodeMap Opticals
    {
      get { return opticals; }
      set { opticals = value; }
    }

    public new TapeDriveNodeMap TapeDrives
    {
      get { return tapedrives; }
      set { tapedrives = value; }
    }


    public override Connector.Connector[] Connectors
    {
      get
      {
        // Tape drive connectors come first, then optical ones.
        ConnectorList iconnectors = new ConnectorList();

        foreach (TapeDriveNode drive in this.TapeDrives)
        {
          iconnectors.Add(drive.Connectors);
        }

        foreach (OpticalNode opt in this.Opticals)
        {
          iconnectors.Add(opt.Connectors);
        }

        return iconnectors.ToArray();
      }
    }

    public override Node[] SubNodes
    {
      get
      {
        NodeArray arr = new NodeArray();

        arr.Add(Opticals);
        arr.Add(TapeDrives);

        return arr.ToArray();
      }
    }

    /// <summary>
    /// Only tape drives can be swapped in; other node types are traced as errors and the base swap
    /// step is skipped.
    /// </summary>
    protected override void OnSwapFrom(Node oldNode)
    {
      if (oldNode is TapeDriveNode)
      {
        if (TapeDrives.Count == 0)
        {
          throw new ExceptionNode("No tape drives present in [" +
                                  this.DeviceDefinition.ProductType.DisplayName + "]");
        }
        TapeDriveNode oldTape = oldNode as TapeDriveNode;

        // The inner loop breaks at once, so every volume moves to the first tape drive in this
        // unit's map.
        foreach (VolumeNode v in oldTape.Volumes)
        {
          foreach (TapeDriveNode t in TapeDrives)
          {
            v.Parent = t ;
            t.Volumes.Add(v);
            break;
          }
        }
        // Emptied after the move so the old drive no longer lists volumes now held by this unit's
        // drive.
        oldTape.Volumes.Clear();
        
        CompoundConnectedNode dec = oldNode.Parent;

        TapeDriveConnectorSwapper swapper = new TapeDriveConnectorSwapper() ;
        swapper.Execute(oldTape, this, dec);

       // Passes on to the storage base, which copies the old drive's average usage.
       base.OnSwapFrom(oldTape);
      }
      else
      {
        Trace.WriteLine(this.GetType().Name +
          " - Does not support swapping with devices other than tapedrive", TraceLevel.Error);
      }
    }
  }
}
