/*
 * Acts as a single shared factory for connectors. On construction it registers a maximum bandwidth
 * for each physical connector type under its family and subfamily in the Families structure
 * inherited from ManagerFamily. Create then looks up the registered entry with FindInfo and builds
 * a new Connector that carries the entry's family, subfamily and bandwidth along with the caller's
 * node and gender. Other overloads reach that core Create from string names, repeat counts,
 * ConnectorDefinition entries or ConnectionType lists. Failures in string parsing or a missing
 * definition are written to Trace and yield null.
 */
namespace Lannoria.Network.Connector
{
  using System;

  using Lannoria.Common;
  using Lannoria.Common.Quantity;
  using Lannoria.Network.Node;
  using Lannoria.Diagnostics;
  using Lannoria.Network.Connector.Family;
  using Lannoria.Product.Definition;

	public class FactoryConnector : ManagerFamily
	{
    /// <summary>
    /// The static initializer creates the instance when the type initializes, so the null check in
    /// Instance normally finds it already set.
    /// </summary>
    static FactoryConnector myInstance = new FactoryConnector();

    /// <summary>
    /// The constructor is protected, so outside code obtains the factory through Instance.
    /// Initialize runs after the base constructor, because it indexes the families and subfamilies
    /// that Families must already hold.
    /// </summary>
    protected FactoryConnector()
		: base(true, Lannoria.Common.Collection.EnumSortMode.Auto)
		{
      Initialize();
    }

    public static FactoryConnector Instance()
    {
      if (myInstance == null)
      {
        myInstance = new FactoryConnector();
      }
      return myInstance;
    }

    /// <summary>
    /// Registers each physical type with its top speed inside a subfamily. Only types added here
    /// can be found later by FindInfo in Create. For example, USB_2 is stored under USB_Generic
    /// with 40 Mega per Second.
    /// </summary>
    void Initialize()
    {
      SubFamily generic = Families[EnumConnectorFamily.Generic].SubFamilies[EnumConnectorSubFamily.Generic];
      generic.Add(EnumPhysicalConnector.Generic, new Bandwidth(80, Multiplier.Mega, Multiplier.Second));


      SubFamily usb = Families[EnumConnectorFamily.USB].SubFamilies[EnumConnectorSubFamily.USB_Generic];
      usb.Add(EnumPhysicalConnector.USB_1, new Bandwidth(10, Multiplier.Mega, Multiplier.Second));
      usb.Add(EnumPhysicalConnector.USB_2, new Bandwidth(40, Multiplier.Mega, Multiplier.Second));

      SubFamily ide = Families[EnumConnectorFamily.IDE].SubFamilies[EnumConnectorSubFamily.IDE_Generic];
      ide.Add(EnumPhysicalConnector.IDE, new Bandwidth(100, Multiplier.Mega, Multiplier.Second));

      SubFamily scsi = Families[EnumConnectorFamily.SCSI].SubFamilies[EnumConnectorSubFamily.SCSI_Generic];
      scsi.Add(EnumPhysicalConnector.SCSI_Centronics, new Bandwidth(80, Multiplier.Mega, Multiplier.Second));
      scsi.Add(EnumPhysicalConnector.SCSI_Micro_D, new Bandwidth(80, Multiplier.Mega, Multiplier.Second));
      scsi.Add(EnumPhysicalConnector.SCSI_VHDCI, new Bandwidth(80, Multiplier.Mega, Multiplier.Second));

      // PCI is split across two subfamilies, so a PCI_266MHz connector reports PCI_Fast while a
      // PCI_133MHz connector reports PCI_Slow.
      SubFamily pci = Families[EnumConnectorFamily.PCI].SubFamilies[EnumConnectorSubFamily.PCI_Slow];
      pci.Add(EnumPhysicalConnector.PCI_100MHz, new Bandwidth(100, Multiplier.Mega, Multiplier.Second));
      pci.Add(EnumPhysicalConnector.PCI_133MHz, new Bandwidth(133, Multiplier.Mega, Multiplier.Second));

      SubFamily pciFast = Families[EnumConnectorFamily.PCI].SubFamilies[EnumConnectorSubFamily.PCI_Fast];
      pciFast.Add(EnumPhysicalConnector.PCI_266MHz, new Bandwidth(266, Multiplier.Mega, Multiplier.Second));

      SubFamily fiberChannelNormal = Families[EnumConnectorFamily.FC].SubFamilies[EnumConnectorSubFamily.FC_Traditional];
      fiberChannelNormal.Add(EnumPhysicalConnector.FC_1GB, new Bandwidth(1, Multiplier.Giga, Multiplier.Second));
      fiberChannelNormal.Add(EnumPhysicalConnector.FC_2GB, new Bandwidth(2, Multiplier.Giga, Multiplier.Second));

      SubFamily fiberChannelIntelligent = Families[EnumConnectorFamily.FC].SubFamilies[EnumConnectorSubFamily.FC_Modern];
      fiberChannelIntelligent.Add(EnumPhysicalConnector.FC_10GB, new Bandwidth(10, Multiplier.Giga, Multiplier.Second));

      SubFamily ethernet = Families[EnumConnectorFamily.Ethernet].SubFamilies[EnumConnectorSubFamily.Ethernet_Traditional];
      ethernet.Add(EnumPhysicalConnector.Ethernet_10Mbps, new Bandwidth(10, Multiplier.Mega, Multiplier.Second));
      ethernet.Add(EnumPhysicalConnector.Ethernet_100Mbps, new Bandwidth(100, Multiplier.Mega, Multiplier.Second));
      ethernet.Add(EnumPhysicalConnector.Ethernet_1Gbps, new Bandwidth(1, Multiplier.Giga, Multiplier.Second));

      SubFamily atapi = Families[EnumConnectorFamily.ATAPI].SubFamilies[EnumConnectorSubFamily.ATAPI_Generic];
      atapi.Add(EnumPhysicalConnector.ATAPI, new Bandwidth(133, Multiplier.Mega, Multiplier.Second));

      SubFamily memory = Families[EnumConnectorFamily.Memory].SubFamilies[EnumConnectorSubFamily.Memory_Generic];
      memory.Add(EnumPhysicalConnector.Memory, new Bandwidth(133, Multiplier.Mega, Multiplier.Second));


      SubFamily socketA = Families[EnumConnectorFamily.SocketA].SubFamilies[EnumConnectorSubFamily.SocketA_Generic];
      socketA.Add(EnumPhysicalConnector.SocketA, new Bandwidth(166, Multiplier.Mega, Multiplier.Second));
    }

    /// <summary>
    /// Family and subfamily come from the registered entry, not from the caller, so they always
    /// agree with Initialize. The new connector gets its own Bandwidth object, built from the
    /// registered normalized value, instead of the entry's instance.
    /// </summary>
    public Connector Create(ConnectedNode node, EnumPhysicalConnector type, EnumGender gender)
    {
      Connector port = Instance().FindInfo(type);

      Bandwidth maxSpeed = new Bandwidth(port.BandwidthMax.Normalized);
      EnumConnectorFamily ctrFamily = port.Family;
      EnumConnectorSubFamily ctrSubFamily = port.SubFamily;

      Connector newPort = new Connector(node, maxSpeed, ctrFamily, ctrSubFamily, type, gender);


      return newPort;
    }

    /// <summary>
    /// Both names are parsed with case ignored, so "usb_2" and "male" give USB_2 and Male. Any
    /// exception, including one thrown by the inner Create, is traced and turns into a null return.
    /// </summary>
    public Connector Create(ConnectedNode node, String sConnectorType, String sGender)
    {
      try
      {
        EnumPhysicalConnector type = (EnumPhysicalConnector)Enum.Parse(typeof(EnumPhysicalConnector), sConnectorType, true);
        EnumGender gender = (EnumGender)Enum.Parse(typeof(EnumGender), sGender, true);

        return this.Create(node, type, gender);
      }
      catch (Exception ex)
      {
        Trace.WriteLine("Problem in parsing string of connector - ConnectorType=" + sConnectorType + ", sGender=" + sGender);
        Trace.WriteLine(ex.Message + "\n" + ex.StackTrace, TraceLevel.Error);
      }
      return null;
    }


    public Connector CreateMale(ConnectedNode node, EnumPhysicalConnector type)
    {
      return this.Create(node, type, EnumGender.Male);
    }

    public Connector CreateFemale(ConnectedNode node, EnumPhysicalConnector type)
    {
      return this.Create(node, type, EnumGender.Female);
    }

    /// <summary>
    /// A count of zero gives an empty array, and a negative count makes the array allocation throw.
    /// Each element is a separate new Connector.
    /// </summary>
    public Connector[] Create(ConnectedNode node, EnumPhysicalConnector type, EnumGender gender, Int32 count)
    {
      Connector[] ports = new Connector[count];
      for (Int32 index = 0; index < count; index++)
      {
        ports[index] = this.Create(node, type, gender);
      }
      return ports;
    }
    /// <summary>
    /// A failed parse does not shorten the result: the array stays count long and holds null in
    /// each failed slot.
    /// </summary>
    public Connector[] Create(ConnectedNode node, String sConnectorType, String sGender, Int32 count)
    {
      Connector[] ports = new Connector[count];
      for (Int32 index = 0; index < count; index++)
      {
        ports[index] = this.Create(node, sConnectorType, sGender);
      }
      return ports;
    }

    public Connector[] CreateMale(ConnectedNode node, EnumPhysicalConnector type, Int32 count)
    {
      return this.Create(node, type, EnumGender.Male, count);
    }

    public Connector[] CreateFemale(ConnectedNode node, EnumPhysicalConnector type, Int32 count)
    {
      return this.Create(node, type, EnumGender.Female, count);
    }

    /// <summary>
    /// Forwards only the definition's Physical and Gender; its Count is ignored here.
    /// </summary>
    public Connector Create(ConnectedNode node, ConnectorDefinition ctrInfo)
    {
      return this.Create(node, ctrInfo.Physical, ctrInfo.Gender);
    }

    /// <summary>
    /// A Count of 0 is treated as one connector. For example, Count 3 yields three connectors and
    /// Count 0 yields one.
    /// </summary>
    public Connector[] CreateAll(ConnectedNode node, ConnectorDefinition ctrInfo)
    {
      int amount;
      ConnectorList ctrs = new ConnectorList();

      if (ctrInfo.Count == 0)
      {
        amount = 1;
      }
      else
      {
        amount = ctrInfo.Count;
      }

      for (int index = 0; index < amount; index++)
      {
        Connector port = this.Create(node, ctrInfo);
        ctrs.Add(port);
      }
      return ctrs.ToArray();
    }


    /// <summary>
    /// Only the first definition is used. A null type, null Defs or an empty Defs logs an error and
    /// returns null.
    /// </summary>
    public Connector Create(ConnectedNode node, ConnectionType connectionType)
    {
      if (connectionType != null &&
        connectionType.Defs != null &&
        connectionType.Defs.Count >= 1)
      {
        return this.Create(node, connectionType.Defs[0]);
      }
      Trace.WriteLine("FactoryConnector - expecting atleast one connector", TraceLevel.Error);

      return null;
    }

    /// <summary>
    /// Concatenates the CreateAll result for each definition in order. For example, definitions
    /// with Count 2 and Count 0 give 2 + 1 = 3 connectors.
    /// </summary>
    public Connector[] CreateAll(ConnectedNode node, ConnectionType connectionType)
    {
      ConnectorList retVal = new ConnectorList();

      foreach (ConnectorDefinition ctrInfo in connectionType.Defs)
      {
        retVal.Add(this.CreateAll(node, ctrInfo));
      }
      return retVal.ToArray();
    }



    /// <summary>
    /// The text is whatever Families renders, which lists the registered families.
    /// </summary>
    public override string ToString()
    {
      return this.Families.ToString();
    }

    public override int GetHashCode()
    {
      return base.GetHashCode();
    }
	}
}
